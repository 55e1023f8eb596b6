/*
 * Static helpers for Windows Forms controls: reading combo and grid values, filtering key presses
 * in numeric text boxes, converting between culture-formatted number strings and doubles,
 * formatting dates and showing message boxes. toDecimal and parseaadecimal share one rule:
 * whichever of comma and dot comes first is the thousands separator, so both "1,234.50" and
 * "1.234,50" end up as "1234.50". Several helpers catch their own exceptions, log them through
 * LogController and return an empty string or zero instead of throwing. The one instance method,
 * imprimeticket, walks a sale grid and passes its rows and totals to CreaTicket, formatting
 * numbers with those same helpers.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Drawing;

namespace Punto_venta
{
    class Utilerias
    {
        /// <summary>
        /// Each Utilerias instance creates its own Conexion when it is constructed; the static
        /// obtienetipodecambio creates a separate local one.
        /// </summary>
        private Conexion objConexion = new Conexion();


        /// <summary>
        /// Nothing is caught here, so the caller must make sure the cell has a value; a null Value
        /// throws on ToString.
        /// </summary>
        public static string obtienValorCelda(DataGridViewRow fila, int celda) {

            return fila.Cells[celda].Value.ToString();
        }

        /// <summary>
        /// Expects the selected item to be an ElementoCombo. With nothing selected the call on the
        /// null item throws, and any other item type fails the cast; both cases are logged and
        /// return "".
        /// </summary>
        public static string obtieneValorCombo(ComboBox cmbCombo)
        {
            string valor = "";
            try
            {

                valor = ((ElementoCombo)cmbCombo.SelectedItem).getValor();

            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error: " + ex.ToString());
                LogController.WriteLog(ex.Message);
            }
            return valor;
        }

        /// <summary>
        /// Same contract as obtieneValorCombo, returning the item's description instead of its
        /// value, or "" when nothing usable is selected.
        /// </summary>
        public static string obtieneDescripcionCombo(ComboBox cmbCombo)
        {
            string valor = "";
            try
            {
                valor = ((ElementoCombo)cmbCombo.SelectedItem).getDescripcion();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error: " + ex.ToString());
                LogController.WriteLog(ex.Message);
            }
            return valor;
        }

        /// <summary>
        /// FindString selects the first item whose text starts with the given text, ignoring case;
        /// with no match it returns -1, and assigning -1 clears the selection.
        /// </summary>
        public static void selecionaIndiceCombo(ComboBox cmbCombo, String texto)
        {
            int selecionado = cmbCombo.FindString(texto);
            Console.WriteLine("index: " + selecionado);
            cmbCombo.SelectedIndex = selecionado;
        }

        /// <summary>
        /// Writes only to the trace output, unlike the other catch blocks here, which also call
        /// LogController.
        /// </summary>
        public static void imprimeException(Exception ex)
        {
            Trace.WriteLine("Error: " + ex.ToString());
        }

        /// <summary>
        /// Only the columns present at call time are changed, so call it after the grid's columns
        /// have been created.
        /// </summary>
        public static void desabilitasortgrid(DataGridView dgvDatos)
        {
            //desabilitamos el ordenamiento
            foreach (DataGridViewColumn columna in dgvDatos.Columns)
            {
                columna.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Translates day names in both directions, e.g. "Lunes" gives "Monday" and "Monday" gives
        /// "Lunes". Matching is exact and case-sensitive, and the Spanish names carry no accents,
        /// so "Miércoles", "lunes" or any unknown text returns "".
        /// </summary>
        public static string traduceDias(string diaespanol)
        {
            string dia = "";
            switch (diaespanol)
            {
                case "Lunes":
                    dia = "Monday";
                    break;
                case "Martes":
                    dia = "Tuesday";
                    break;
                case "Miercoles":
                    dia = "Wednesday";
                    break;
                case "Jueves":
                    dia = "Thursday";
                    break;
                case "Viernes":
                    dia = "Friday";
                    break;
                case "Sabado":
                    dia = "Saturday";
                    break;
                case "Domingo":
                    dia = "Sunday";
                    break;
                case "Monday":
                    dia = "Lunes";
                    break;
                case "Tuesday":
                    dia = "Martes";
                    break;
                case "Wednesday":
                    dia = "Miercoles";
                    break;
                case "Thursday":
                    dia = "Jueves";
                    break;
                case "Friday":
                    dia = "Viernes";
                    break;
                case "Saturday":
                    dia = "Sabado";
                    break;
                case "Sunday":
                    dia = "Domingo";
                    break;
            }
            return dia;
        }

        /// <summary>
        /// Meant for a KeyPress handler: setting Handled to true drops the key. Digits, control
        /// keys such as backspace and separators such as space get through; everything else,
        /// including '.' and '-', is blocked.
        /// </summary>
        public static void validaNumericos(KeyPressEventArgs e, TextBox cajatexto)
        {
            if (Char.IsDigit(e.KeyChar))
            {
                //Numeros.
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                //Teclas de control (backspace)
                e.Handled = false;
            }
            else if (Char.IsSeparator(e.KeyChar))
            {
                //Teclas de separador (espacio)
                e.Handled = false;
            }
            else
            {
                //Cualquier otra tecla.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as validaNumericos, plus a decimal point is allowed only while the box has
        /// no dot yet. A comma is always blocked.
        /// </summary>
        public static void validaDecimales(KeyPressEventArgs e, TextBox cajatexto)
        {

            if (Char.IsDigit(e.KeyChar))
            {
                //Numeros.
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                //Teclas de control (backspace)
                e.Handled = false;
            }
            else if (Char.IsSeparator(e.KeyChar))
            {
                //Teclas de separador (espacio)
                e.Handled = false;
            }
            else
            {
                // Any key that reaches this branch and is not "." is dropped by the else below.
                var valor = e.KeyChar.ToString();
                if (valor == ".")
                {

                    String txt = cajatexto.Text;
                    if (txt.Length > 0)
                    {
                        // Split yields one part per dot plus one, e.g. "12" gives 1 part and the
                        // dot is accepted, while "12.5" gives 2 parts and a second dot is
                        // rejected. An empty box always accepts the dot.
                        int count = txt.Split('.').Length;
                        if (count >= 2)
                        {
                            e.Handled = true;
                        }

                    }
                }
                else
                {
                    e.Handled = true;
                }
                //Cualquier otra tecla.

            }
        }

        /// <summary>
        /// Builds day/month/year with no zero padding, so day 5 of month 3 gives "5/3/" followed by
        /// the year.
        /// </summary>
        public static string fechaFormatoCortas(DateTime fecha)
        {
            string fechaFormateada = "";
            try
            {
                fechaFormateada = fecha.Day + "/" + fecha.Month + "/" + fecha.Year;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error: " + ex.ToString());
                LogController.WriteLog(ex.Message);
            }
            return fechaFormateada;
        }

        /// <summary>
        /// Formats with two decimals in the current culture, then rewrites the result so the dot is
        /// the decimal mark and no thousands separator is left.
        /// </summary>
        public static string toDecimal(double valor)
        {
            string valorF = "";
            valorF = valor.ToString("N2");
            if (valorF.Contains(","))
            {
                int posicionComa = valorF.IndexOf(",");
                int posicionPunto = valorF.IndexOf(".");
                // A dot before the first comma, or no dot at all (IndexOf gives -1), means
                // comma-decimal style: "1.234,50" becomes "1234.50" and "12,50" becomes "12.50".
                // Otherwise "1,234.50" only loses its commas.
                if (posicionPunto < posicionComa)
                {
                    //aqui realiza el parseo
                    valorF = valorF.Replace(".", "");
                    valorF = valorF.Replace(",", ".");
                }
                else
                {
                    //aqui realiza el parseo
                    valorF = valorF.Replace(",", "");
                }
            }

            return valorF;
        }

        /// <summary>
        /// Keeps at most two digits after the first dot by removing the last character, e.g.
        /// "12.345" becomes "12.34". Only one character goes per call, so "12.3456" becomes
        /// "12.345".
        /// </summary>
        public static void validaprecios(TextBox cajadetexto)
        {
            String valor = cajadetexto.Text;
            try
            {
                String[] arr1 = valor.Split('.');
                // With no dot in the text, arr1 has one element and this throws; the catch logs it
                // and leaves the text unchanged.
                int tamano = arr1[1].Length;
                if (tamano > 2)
                {
                    int largocadena = cajadetexto.Text.Length - 1; ;
                    cajadetexto.Text = cajadetexto.Text.Substring(0, largocadena);
                    // Replacing Text puts the caret back at the start, so it is moved to the end
                    // for the next keystroke.
                    cajadetexto.SelectionStart = cajadetexto.Text.Length;
                }
            }
            catch (Exception ex)
            {
                LogController.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Accepts numbers in either comma or dot decimal style, e.g. "1.234,56" and "1,234.56"
        /// both give 1234.56. Null, empty or non-numeric input is logged and returns 0.
        /// </summary>
        public static double parseaadecimal(string cantidad)
        {
            double Valor = 0.00;
            CultureInfo enUS = new CultureInfo("en-US");
            try
            {
                // Same comma/dot rule as toDecimal; without a comma the text goes to the en-US
                // parser as it is, so "1.234" parses as 1.234.
                if (cantidad.Contains(","))
                {
                    int posicionComa = cantidad.IndexOf(",");
                    int posicionPunto = cantidad.IndexOf(".");
                    if (posicionPunto < posicionComa)
                    {
                        //aqui realiza el parseo
                        cantidad = cantidad.Replace(".", "");
                        cantidad = cantidad.Replace(",", ".");
                    }
                    else
                    {
                        //aqui realiza el parseo
                        cantidad = cantidad.Replace(",", "");
                    }
                }
                Valor = double.Parse(cantidad, enUS);
            }
            catch (Exception ex)
            {
                Console.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name + "." + ex.ToString());
                LogController.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().Name + "." + ex.ToString());
            }
            return Valor;
        }

        /// <summary>
        /// Builds and prints a receipt by calling CreaTicket in print order: header, cashier, date
        /// and receipt number, one line per grid row, then the totals. Any exception logs only its
        /// message and ends printing at the failing step.
        /// </summary>
        public void imprimeticket(long idventa, string nombreusuario, DataGridView dgvVenta,
            double subtotal_princ, double descuentoprincipal, double totalprin, double totalpagado,double cambioMN)
        {
            try
            {
                DateTime fecha = DateTime.Now;
                CreaTicket ticket = new CreaTicket();
                ticket.AbreCajon();
                ticket.TextoCentro("Tienda Demo");
                ticket.LineasVacios();
                ticket.LineasVacios();
                ticket.textoderechaizquierda("Cajero", nombreusuario);
                ticket.textoderechaizquierda("Fecha", fecha.ToString("dd-MM-yyyy HH:mm"));
                ticket.textoderechaizquierda("No Recibo", idventa.ToString());
                ticket.LineasVacios();
                ticket.LineasVacios();
                ticket.EncabezadoVenta();
                ticket.LineasGuion();

                int cont = 1;
                String descrip = "";
                double cantidad = 0;
                double precio = 0;
                double importe = 0;
                string valorCelda;
                string tipoceldacolumna;
                foreach (DataGridViewRow dr in dgvVenta.Rows)
                {
                    // The position counter starts again for each row, so every row is read by the
                    // same column positions.
                    cont = 1;
                    foreach (DataGridViewCell dc in dr.Cells)
                    {
                        tipoceldacolumna = dgvVenta.Columns[dc.ColumnIndex].CellType.Name;
                        // Only visible text-box columns advance the counter, walked in column
                        // index order rather than display order; button, checkbox or image columns
                        // are skipped.
                        if (dc.Visible && tipoceldacolumna == "DataGridViewTextBoxCell")
                        {
                            valorCelda = dc.Value.ToString();
                            // Position 1 is the description, 2 the quantity, 3 the importe and 4
                            // the precio.
                            switch (cont)
                            {
                                case 1:
                                    descrip = valorCelda;
                                    break;
                                case 2:
                                    cantidad = parseaadecimal(valorCelda);
                                    break;
                                case 3:
                                    importe = parseaadecimal(valorCelda);
                                    break;
                                case 4:
                                    precio = parseaadecimal(valorCelda);
                                    break;

                                default:
                                    break;
                            }
                            cont++;
                        }

                    }
                    // Passes the values in the order description, quantity, importe, precio.
                    ticket.AgregaArticulo(descrip, cantidad, importe, precio);
                }
                ticket.LineasGuion();

                // toDecimal gives amounts with a dot and no thousands separators, e.g. 1234.5
                // prints as "1234.50".
                ticket.textoderechaizquierda("Subtotal", toDecimal(subtotal_princ));
                ticket.textoderechaizquierda("Descuento", toDecimal(descuentoprincipal));
                ticket.textoderechaizquierda("Total", toDecimal(totalprin));
                ticket.textoderechaizquierda("Recibido", toDecimal(totalpagado));
                ticket.textoderechaizquierda("Cambio", toDecimal(cambioMN));
                ticket.CortaTicket();
            }
            catch (Exception e)
            {
                LogController.WriteLog(e.Message);
            }
        }


        /// <summary>
        /// Returns 0 without querying when idcuenta is not an integer. Only the parsed number,
        /// written back in invariant form, goes into the SQL text, never the raw argument.
        /// </summary>
        public static double obtienetipodecambio(string idcuenta)
        {
            Conexion objConexion = new Conexion();
            long idNumerico;
            if (!long.TryParse(idcuenta, NumberStyles.Integer, CultureInfo.InvariantCulture, out idNumerico))
                return 0d;
            return objConexion.obtieneValorDouble("select tc_tipocambio from tipo_cambio_o where tc_id_cuenta=" + idNumerico.ToString(CultureInfo.InvariantCulture), "tc_tipocambio");
        }

        /// <summary>
        /// Rows 0, 2, 4 and so on get the light blue background, rows 1, 3, 5 and so on get white;
        /// text is black in both.
        /// </summary>
        public static void alteracolorfilasGrid(DataGridView dgv)
        {
            dgv.RowsDefaultCellStyle.BackColor = Color.FromArgb(154, 206, 248);
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
            dgv.RowsDefaultCellStyle.ForeColor = Color.Black;
            dgv.AlternatingRowsDefaultCellStyle.ForeColor = Color.Black;
        }

        /// <summary>
        /// Formats with Spanish (Mexico) month names; the backslashes make "de" literal text
        /// instead of format letters. Day 5 of month 3 prints as "05 de marzo de" and the year,
        /// followed by 24-hour "HH:mm" when hora is true.
        /// </summary>
        public static String imprimeFechaFormateada(DateTime fecha, bool hora)
        {
            String fechaFormateada = "";
            CultureInfo esMX = new CultureInfo("es-MX");
            if (hora)
                fechaFormateada = fecha.ToString("dd \\de MMMM \\de yyyy HH:mm", esMX);
            else
                fechaFormateada = fecha.ToString("dd \\de MMMM \\de yyyy", esMX);
            return fechaFormateada;
        }

        /// <summary>
        /// Shows a modal box with the shared "Notificación" caption and an information icon, and
        /// returns the user's choice.
        /// </summary>
        public static DialogResult ImprimeMensajeInfo(String mensaje)
        {
            return MessageBox.Show(mensaje, "Notificación", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Same as ImprimeMensajeInfo but with the stop icon, for errors.
        /// </summary>
        public static DialogResult ImprimeMensajeError(String mensaje)
        {
            return MessageBox.Show(mensaje, "Notificación", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// Unlike toDecimal, this keeps the current culture's separators and two decimals, e.g.
        /// 1234.5 gives "1,234.50" under en-US.
        /// </summary>
        public static String decimalconcomas(double valor)
        {
            String salida = "";
            salida = string.Format("{0:n}", valor);
            return salida;
        }
    }
}
