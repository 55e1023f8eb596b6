using System;
using System.Configuration;
using System.IO;
using System.Text;

namespace Punto_venta
{
    /// <summary>
    /// Lays a sale ticket out in lines of one fixed width and sends each piece as it comes, with
    /// the ESC/POS drawer and cut commands, to the receipt printer that App.config names in
    /// impresoraTicket: a shared printer such as \\localhost\ticket, or a plain file, taken beside
    /// the program when the path is relative.
    /// </summary>
    class CreaTicket
    {
        private const int ancho = 40;
        private string impresora = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["impresoraTicket"]);

        public void AbreCajon()
        {
            // ESC p 0 25 250: a pulse on the drawer's connector.
            imprime(new byte[] { 27, 112, 0, 25, 250 });
        }

        public void TextoCentro(string texto)
        {
            texto = recorta(texto, ancho);
            imprimeLinea(texto.PadLeft((ancho + texto.Length) / 2));
        }

        public void LineasVacios()
        {
            imprimeLinea("");
        }

        /// <summary>
        /// The text at the left edge and the value at the right edge; a long value is cut.
        /// </summary>
        public void textoderechaizquierda(string izquierda, string derecha)
        {
            derecha = recorta(derecha, ancho - izquierda.Length - 1);
            imprimeLinea(izquierda + derecha.PadLeft(ancho - izquierda.Length));
        }

        public void EncabezadoVenta()
        {
            imprimeLinea(columnas("Articulo", "Cant", "Importe", "Precio"));
        }

        public void LineasGuion()
        {
            imprimeLinea(new string('-', ancho));
        }

        /// <summary>
        /// One line in the header's columns; a long description is cut to its column.
        /// </summary>
        public void AgregaArticulo(string articulo, double cantidad, double importe, double precio)
        {
            imprimeLinea(columnas(articulo, cantidad.ToString(), Utilerias.toDecimal(importe), Utilerias.toDecimal(precio)));
        }

        public void CortaTicket()
        {
            // ESC d 5 feeds the last lines past the cutter, GS V 0 cuts.
            imprime(new byte[] { 27, 100, 5, 29, 86, 0 });
        }

        private static string columnas(string articulo, string cantidad, string importe, string precio)
        {
            return recorta(articulo, 16).PadRight(16) + cantidad.PadLeft(5) + importe.PadLeft(9) + precio.PadLeft(10);
        }

        private static string recorta(string texto, int largo)
        {
            return texto.Length > largo ? texto.Substring(0, largo) : texto;
        }

        private void imprimeLinea(string linea)
        {
            imprime(Encoding.GetEncoding(850).GetBytes(linea + "\n"));
        }

        private void imprime(byte[] datos)
        {
            using (FileStream salida = new FileStream(impresora, FileMode.Append, FileAccess.Write))
            {
                salida.Write(datos, 0, datos.Length);
            }
        }
    }
}
