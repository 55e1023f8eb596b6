/*
 * Checks the customer credit form. It lists the customer's sales and payments newest first, each
 * with its amounts, date, resulting balance and user, and shows the debt passed in. It filters by
 * transaction type. From a sale row it opens the sale detail; a payment row only gets a message.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Punto_venta.Tests
{
    public class CreditoTests
    {
        /// <summary>
        /// A customer with a credit sale and a later payment, and a sale of another customer.
        /// </summary>
        private static string ClienteConCredito(DatosSesion sesion)
        {
            // The debt of 300 matches the rows below: a credit sale of 500 followed by a payment
            // of 200.
            long cliente = Apoyo.Ejecuta("insert into clientes_o (cli_nombre, cli_deuda, cli_id_cuenta) values ('Juan', 300, @p0)", sesion.Idcuenta);
            string venta = "insert into venta_o (ven_fecha, ven_pesos, ven_totalpesos, ven_credito, ven_abono, ven_id_cliente, ven_saldofecha, ven_tipotransaccion, " +
                "ven_id_usuario, ven_id_sucursal, ven_id_cuenta) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)";
            Apoyo.Ejecuta(venta, "2026-11-01 10:00", 0, 500, 500, 0, cliente, "500.00", "Venta", sesion.Idusuario, sesion.Idsucursal, sesion.Idcuenta);
            Apoyo.Ejecuta(venta, "2026-11-05 12:30", 200, 0, 0, 200, cliente, "300.00", "Abono", sesion.Idusuario, sesion.Idsucursal, sesion.Idcuenta);
            // Tied to an id 1000 past this customer, so it belongs to someone else and must not
            // appear.
            Apoyo.Ejecuta(venta, "2026-11-06 09:00", 0, 80, 80, 0, cliente + 1000, "80.00", "Venta", sesion.Idusuario, sesion.Idsucursal, sesion.Idcuenta);
            return cliente.ToString();
        }

        [Fact]
        public void MuestraVentasYAbonosFiltraPorTipoYAbreLaVenta()
        {
            DatosSesion sesion = Apoyo.NuevaSesion();
            frmDetalleCredito forma = new frmDetalleCredito(ClienteConCredito(sesion), sesion, 300);
            forma.Show();
            DataGridView grid = Apoyo.Control<DataGridView>(forma, "dgvCorte");

            // Newest first: the payment, made after the sale, comes before it.
            Assert.Equal(new[] { "Abono", "Venta" }, Apoyo.Celdas(grid, 1));
            string[] abono = new string[10];
            for (int i = 0; i < 10; i++)
                abono[i] = (string)grid.Rows[0].Cells[i + 1].Value;
            // Cells 1 to 10 of the payment row, all as text; the stored balance string 300.00
            // comes back unchanged and the date is shown day first.
            Assert.Equal(new[] { "Abono", "0.00", "200.00", "0.00", "0.00", "0.00", "200.00", "05-11-2026 12:30", "300.00", "Cajera Uno" }, abono);
            Assert.Equal(new[] { "500.00", "500.00" }, new[] { grid.Rows[1].Cells["col_totalventa"].Value, grid.Rows[1].Cells["col_saldoagregado"].Value });
            Assert.Equal("300.00", Apoyo.Control<TextBox>(forma, "txtDeudaActual").Text);

            ComboBox tipo = Apoyo.Control<ComboBox>(forma, "cmbTipoTransaccion");
            // Index 1 keeps only sales, 2 only payments, and 0 restores both rows.
            tipo.SelectedIndex = 1;
            Assert.Equal(new[] { "Venta" }, Apoyo.Celdas(grid, 1));
            tipo.SelectedIndex = 2;
            Assert.Equal(new[] { "Abono" }, Apoyo.Celdas(grid, 1));
            tipo.SelectedIndex = 0;
            Assert.Equal(2, grid.Rows.Count);

            // Records what opens after the click and answers it with Cancel, so the test can go
            // on.
            List<string> abiertas = Apoyo.Responde(DialogResult.Cancel);
            // Column 11 of the sale row opens that sale's detail.
            Apoyo.Clic(grid, 11, 1);
            Assert.Equal(new[] { "Detalle de venta" }, abiertas);
            forma.Close();
        }

        [Fact]
        public void DetalleDeUnAbonoNoTieneOpciones()
        {
            DatosSesion sesion = Apoyo.NuevaSesion();
            frmDetalleCredito forma = new frmDetalleCredito(ClienteConCredito(sesion), sesion, 300);
            forma.Show();
            List<string> mensajes = Apoyo.Responde(DialogResult.OK);

            // The same column on the payment row, row 0, only shows a message.
            Apoyo.Clic(Apoyo.Control<DataGridView>(forma, "dgvCorte"), 11, 0);

            Assert.Equal(new[] { "No hay opciones disponibles para abonos" }, mensajes);
            forma.Close();
        }
    }
}
