/*
 * Checks the customer picker against rows written straight into the database. It lists only the
 * session account's customers, sorted by name, with debt to two decimals. It narrows the list by
 * name, phone and email together and ignores a header click. A row click fills the shared Cliente
 * and closes the form.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Punto_venta.Tests
{
    public class ClientesTests
    {
        [Fact]
        public void ListaLosClientesDeLaCuentaFiltraYEntregaElElegido()
        {
            DatosSesion sesion = Apoyo.NuevaSesion();
            DatosSesion otra = Apoyo.NuevaSesion();
            string insercion = "insert into clientes_o (cli_nombre, cli_telefono, cli_correo, cli_deuda, cli_id_cuenta) values (@p0, @p1, @p2, @p3, @p4)";
            Apoyo.Ejecuta(insercion, "Zoe Ruiz", "5550001", "zoe@correo.com", 0, sesion.Idcuenta);
            long ana = Apoyo.Ejecuta(insercion, "Ana O'Brien", "5559876", "ana@correo.com", 1234.5, sesion.Idcuenta);
            Apoyo.Ejecuta(insercion, "Ana Díaz", "5551234", "ana@otro.com", 10, sesion.Idcuenta);
            // Same name, phone and email as a customer above but under another account; it must
            // not appear in any result.
            Apoyo.Ejecuta(insercion, "Ana O'Brien", "5559876", "ana@correo.com", 5, otra.Idcuenta);
            Cliente cliente = new Cliente();
            frmSeleccionaCliente forma = new frmSeleccionaCliente(sesion, cliente);
            forma.Show();
            DataGridView grid = Apoyo.Control<DataGridView>(forma, "dgvClientes");

            // Sorted by name, not by insertion order.
            Assert.Equal(new[] { "Ana Díaz", "Ana O'Brien", "Zoe Ruiz" }, Apoyo.Celdas(grid, 1));
            Assert.Equal(new[] { "5551234", "5559876", "5550001" }, Apoyo.Celdas(grid, 2));
            Assert.Equal(new[] { "ana@otro.com", "ana@correo.com", "zoe@correo.com" }, Apoyo.Celdas(grid, 3));
            // Debt always has two decimals: 1234.5 shows as 1234.50 and 0 as 0.00.
            Assert.Equal(new[] { "10.00", "1234.50", "0.00" }, Apoyo.Celdas(grid, 4));

            // The three filters are partial matches that apply together, and the apostrophe must
            // be searched as plain text. Only one customer of this account contains O'Br, 9876 and
            // correo.
            Apoyo.Control<TextBox>(forma, "txtNombre").Text = "O'Br";
            Apoyo.Control<TextBox>(forma, "txtTelefono").Text = "9876";
            Apoyo.Control<TextBox>(forma, "txtCorreo").Text = "correo";
            Apoyo.Control<Button>(forma, "btnBuscar").PerformClick();
            Assert.Equal(new[] { "Ana O'Brien" }, Apoyo.Celdas(grid, 1));

            // .NET raises a header caption's click with RowIndex -1; Mono's grid does not, so it goes
            // to the form's handler straight.
            typeof(frmSeleccionaCliente).GetMethod("dgvClientes_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(forma, new object[] { grid, new DataGridViewCellEventArgs(1, -1) });
            // A header click picks nothing and leaves the form open.
            Assert.Null(cliente.IdCliente);
            Assert.False(forma.IsDisposed);

            Apoyo.Clic(grid, 5, 0);
            // Column 5 of the remaining row picks it: the id is the inserted key and the debt
            // arrives as the number 1234.5.
            Assert.Equal(ana.ToString(), cliente.IdCliente);
            Assert.Equal("Ana O'Brien", cliente.Nombrecliente);
            Assert.Equal(1234.5, cliente.Deuda);
            Assert.True(forma.IsDisposed);
        }
    }
}
