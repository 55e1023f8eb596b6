/*
 * Checks one branch's profit report over a date range. Each article's row shows units added and
 * average cost, units sold and average price, both amounts and their difference, and a total sums
 * the differences. Movimientos writes the same stock addition and sale for any session, so a
 * second session checks that another branch stays out. Busca sets the range and searches.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Punto_venta.Tests
{
    public class GananciasTests
    {
        /// <summary>
        /// In October, in the session's branch: 10 of the first article added at 12.50 and 8 sold
        /// at 20.00, 2 cases sold at 30.00 with no stock added.
        /// </summary>
        private static void Movimientos(DatosSesion s, string descripcion)
        {
            string articulo = "insert into articulo_o (art_codigo, art_descripcion, art_id_marca, art_id_modelo, art_id_sucursal, art_id_cuenta) values (@p0, @p1, 0, 0, @p2, @p3)";
            // Codes carry the branch id, so each session gets its own; the stock history below
            // names the article only by this code.
            long cable = Apoyo.Ejecuta(articulo, "CAB" + s.Idsucursal, descripcion, s.Idsucursal, s.Idcuenta);
            long funda = Apoyo.Ejecuta(articulo, "FUN" + s.Idsucursal, "Funda", s.Idsucursal, s.Idcuenta);
            Apoyo.Ejecuta("insert into historial_articulo_o (ha_codigo, ha_cantidad, ha_preciounitario, ha_fecha, ha_id_sucursal, ha_id_cuenta) " +
                "values (@p0, 10, 12.50, '2026-10-10 09:00', @p1, @p2)", "CAB" + s.Idsucursal, s.Idsucursal, s.Idcuenta);
            long venta = Apoyo.Ejecuta("insert into venta_o (ven_fecha, ven_tipotransaccion, ven_id_usuario, ven_id_sucursal, ven_id_cuenta) " +
                "values ('2026-10-12 18:00', 'Venta', @p0, @p1, @p2)", s.Idusuario, s.Idsucursal, s.Idcuenta);
            // One sale of ten lines: the first eight are the first article at 20 each, the last
            // two the Funda article at 30 each.
            for (int i = 0; i < 10; i++)
                Apoyo.Ejecuta("insert into detalle_venta_o (dv_id_venta, dv_id_articulo, dv_precio) values (@p0, @p1, @p2)",
                    venta, i < 8 ? cable : funda, i < 8 ? 20 : 30);
        }

        private static frmReporteGanancias Busca(frmReporteGanancias forma, DateTime de, DateTime hasta)
        {
            Apoyo.Control<DateTimePicker>(forma, "dtpDe").Value = de;
            Apoyo.Control<DateTimePicker>(forma, "dtpHasta").Value = hasta;
            Apoyo.Control<Button>(forma, "btnBuscar").PerformClick();
            return forma;
        }

        [Fact]
        public void ReportaPorArticuloLoAnadidoLoVendidoYLaGananciaDeLaSucursal()
        {
            DatosSesion sesion = Apoyo.NuevaSesion();
            Movimientos(sesion, "Cable");
            Movimientos(Apoyo.NuevaSesion(), "Ajeno");
            frmReporteGanancias forma = new frmReporteGanancias(sesion.Idsucursal);
            forma.Show();

            Busca(forma, new DateTime(2026, 10, 1), new DateTime(2026, 10, 31));

            DataGridView grid = Apoyo.Control<DataGridView>(forma, "dgvGanancias");
            Assert.Equal(2, grid.Rows.Count);
            for (int columna = 0; columna < 8; columna++)
            {
                // First article: 10 added at 12.50 cost 125.00, 8 sold at 20.00 bring 160.00,
                // profit 35.00.
                Assert.Equal(new[] { "Cable", "10", "12.50", "125.00", "8", "20.00", "160.00", "35.00" }[columna], grid.Rows[0].Cells[columna].Value);
                // Second article: nothing added so cost 0.00, 2 sold at 30.00 bring 60.00, all of
                // it profit.
                Assert.Equal(new[] { "Funda", "0", "0.00", "0.00", "2", "30.00", "60.00", "60.00" }[columna], grid.Rows[1].Cells[columna].Value);
            }
            // Sum of the row profits: 35.00 + 60.00.
            Assert.Equal("95.00", Apoyo.Control<TextBox>(forma, "txtTotal").Text);

            // The sales of the 12th fall the day after Hasta and stay out.
            Busca(forma, new DateTime(2026, 10, 1), new DateTime(2026, 10, 11));
            // The second article drops out because it has neither additions nor sales in this
            // range.
            Assert.Equal(1, grid.Rows.Count);
            for (int columna = 0; columna < 8; columna++)
                Assert.Equal(new[] { "Cable", "10", "12.50", "125.00", "0", "0.00", "0.00", "-125.00" }[columna], grid.Rows[0].Cells[columna].Value);
            // With no sales counted, the profit is the cost negated: 0 − 125.00.
            Assert.Equal("-125.00", Apoyo.Control<TextBox>(forma, "txtTotal").Text);
            forma.Close();
        }

        [Fact]
        public void BusquedaSinResultadosDejaElTotalEnCero()
        {
            DatosSesion sesion = Apoyo.NuevaSesion();
            Movimientos(sesion, "Cable");
            frmReporteGanancias forma = new frmReporteGanancias(sesion.Idsucursal);
            forma.Show();
            TextBox total = Apoyo.Control<TextBox>(forma, "txtTotal");
            Busca(forma, new DateTime(2026, 10, 1), new DateTime(2026, 10, 31));
            Assert.Equal("95.00", total.Text);

            // A range with no movements; the total must reset instead of keeping 95.00.
            Busca(forma, new DateTime(2025, 1, 1), new DateTime(2025, 1, 31));

            Assert.Equal(0, Apoyo.Control<DataGridView>(forma, "dgvGanancias").Rows.Count);
            Assert.Equal("0.00", total.Text);
            forma.Close();
        }
    }
}
