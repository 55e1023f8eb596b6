/*
 * Holds one sale's data for passing between screens: totals per payment type, change, credit,
 * payment, date, time and user. All amounts are kept as strings. The four constructors each fill a
 * different subset of fields with their own parameter order, and any field a constructor does not
 * set stays null, or 0 for Id_Venta.
 */
namespace Punto_venta
{
    class Venta
    {
        private int id_Venta;
        private string total;
        private string hora;
        private string fecha;
        private string usuario;
        private string nombre;
        private string telefono;
        private string cambiomx;
        private string totalpesos;
        private string totaldolar;
        private string totaltarjeta;
        private string saldofecha;
        private string credito;
        private string abono;
        private string observacion;
        private string tipotransaccion;

        public int Id_Venta { get => id_Venta; set => id_Venta = value; }
        public string Total { get => total; set => total = value; }
        public string Hora { get => hora; set => hora = value; }
        public string Fecha { get => fecha; set => fecha = value; }
        public string Usuario { get => usuario; set => usuario = value; }
        public string Nombre { get => nombre; set => nombre = value; }
        public string Telefono { get => telefono; set => telefono = value; }
        public string Cambiomx { get => cambiomx; set => cambiomx = value; }
        public string Totalpesos { get => totalpesos; set => totalpesos = value; }
        public string Totaldolar { get => totaldolar; set => totaldolar = value; }
        public string Totaltarjeta { get => totaltarjeta; set => totaltarjeta = value; }
        public string Saldofecha { get => saldofecha; set => saldofecha = value; }
        public string Credito { get => credito; set => credito = value; }
        public string Abono { get => abono; set => abono = value; }
        public string Observacion { get => observacion; set => observacion = value; }
        public string Tipotransaccion { get => tipotransaccion; set => tipotransaccion = value; }

        public Venta() { }

        /// <summary>
        /// Leaves nombre, telefono, observacion and saldofecha null. This is the only constructor
        /// that takes credit as a number.
        /// </summary>
        public Venta(int id_Venta, string total, string hora, string fecha, string usuario, string cambio, string pesos, string dolar, string tarjeta, double credito, string tipoTransaccion, string abono)
        {
            this.id_Venta = id_Venta;
            this.total = total;
            this.hora = hora;
            this.fecha = fecha;
            this.usuario = usuario;
            this.cambiomx = cambio;
            this.totalpesos = pesos;
            this.totaldolar = dolar;
            this.totaltarjeta = tarjeta;
            // The credit is turned into dot-decimal text with no thousands separators, e.g. 1500.5
            // becomes "1500.50".
            this.credito = Utilerias.toDecimal(credito);
            this.tipotransaccion = tipoTransaccion;
            this.abono = abono;
        }

        /// <summary>
        /// Takes the total after the per-payment amounts, and observaciones is stored in
        /// Observacion. Abono, tipotransaccion and saldofecha stay null.
        /// </summary>
        public Venta(int id_Venta, string hora, string fecha, string usuario, string nombre, string telefono, string totalpesos, string totaldolar, string totaltarjeta, string total, string cambio, string observaciones, string credito)
        {
            this.id_Venta = id_Venta;
            this.hora = hora;
            this.fecha = fecha;
            this.usuario = usuario;
            this.nombre = nombre;
            this.telefono = telefono;
            this.totalpesos = totalpesos;
            this.totaldolar = totaldolar;
            this.totaltarjeta = totaltarjeta;
            this.total = total;
            this.cambiomx = cambio;
            this.observacion = observaciones;
            this.credito = credito;
        }

        /// <summary>
        /// nombreusuario is stored in Usuario. No change amount, time or customer data is set.
        /// </summary>
        public Venta(int idventa, string totalventa, string pesos, string dolar, string tarjeta, string credito, string abono, string fecha, string nombreusuario, string saldofecha, string tipotransaccion)
        {
            this.id_Venta = idventa;
            this.total = totalventa;
            this.totalpesos = pesos;
            this.totaldolar = dolar;
            this.totaltarjeta = tarjeta;
            this.credito = credito;
            this.abono = abono;
            this.fecha = fecha;
            this.usuario = nombreusuario;
            this.saldofecha = saldofecha;
            this.tipotransaccion = tipotransaccion;
        }

        /// <summary>
        /// Sets only the amounts, so Id_Venta stays 0 and the date, time and user stay null.
        /// </summary>
        public Venta(string totalVenta, string pesos, string dolar, string tarjeta, string cambio, string credito, string abono) {
            this.total = totalVenta;
            this.totalpesos = pesos;
            this.totaldolar = dolar;
            this.totaltarjeta = tarjeta;
            this.cambiomx = cambio;
            this.credito = credito;
            this.abono = abono;
        }
    }
}
