/*
 * Checks the printed ticket byte for byte. Output goes to the path that the impresoraTicket
 * setting names under the base directory. It is a fixed five-byte prefix, code-page-850 text in
 * 40-character lines ended by newlines, and a fixed six-byte suffix.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Punto_venta.Tests
{
    public class TicketTests
    {
        [Fact]
        public void ImprimeElTicketDeLaVentaEnLaImpresoraDeLaConfiguracion()
        {
            string impresora = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["impresoraTicket"]);
            // Cleared first so the bytes read below come only from this call.
            File.Delete(impresora);
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            foreach (string columna in new[] { "colDescripcion", "colCantidad", "colImporte", "colPrecio", "colId" })
                grid.Columns.Add(columna, columna);
            // The hidden id column and the button column must stay off the ticket.
            grid.Columns["colId"].Visible = false;
            grid.Columns.Add(new DataGridViewButtonColumn { Name = "colQuitar" });
            grid.Rows.Add("Cable USB", "2", "71.00", "35.50", "7");
            // The long description is cut to 16 characters, and the grouped 1,250.00 prints as
            // 1250.00.
            grid.Rows.Add("Protector de pantalla templado", "1", "1,250.00", "1250.00", "8");

            // After the receipt number 15, user and grid come subtotal, discount, total, amount
            // received and change.
            new Utilerias().imprimeticket(15, "Cajera Uno", grid, 1321, 21, 1300, 1500, 200);

            byte[] datos = File.ReadAllBytes(impresora);
            Assert.Equal(new byte[] { 27, 112, 0, 25, 250 }, datos.Take(5));
            Assert.Equal(new byte[] { 27, 100, 5, 29, 86, 0 }, datos.Skip(datos.Length - 6));
            // Skips the 5-byte prefix and drops 11 bytes in all, leaving only the text.
            string[] lineas = Encoding.GetEncoding(850).GetString(datos, 5, datos.Length - 11).Split('\n');
            Assert.Matches(@"^Fecha {19}\d\d-\d\d-\d{4} \d\d:\d\d$", lineas[4]);
            // The date line depends on the clock, so it is checked by pattern and then blanked for
            // the exact comparison.
            lineas[4] = "Fecha";
            Assert.Equal(new[] {
                "              Tienda Demo",
                "",
                "",
                "Cajero                        Cajera Uno",
                "Fecha",
                "No Recibo                             15",
                "",
                "",
                "Articulo         Cant  Importe    Precio",
                "----------------------------------------",
                "Cable USB           2    71.00     35.50",
                "Protector de pan    1  1250.00   1250.00",
                "----------------------------------------",
                "Subtotal                         1321.00",
                "Descuento                          21.00",
                "Total                            1300.00",
                "Recibido                         1500.00",
                "Cambio                            200.00",
                "" }, lineas);
        }
    }
}
