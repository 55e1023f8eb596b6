/*
 * Holds one row of the profit report as raw figures: how many units of an article were added and
 * at what average cost, and how many were sold and at what average price. In the report test, 10
 * units added at 12.50 and 8 sold at 20.00 read as 125.00 cost, 160.00 sales and 35.00 profit.
 */
namespace Punto_venta
{
    /// <summary>
    /// One article of the profit report: units added and their average cost, units sold and their
    /// average price.
    /// </summary>
    class Ganancias
    {
        private string nombreArticulo;
        private int cantidadAnadidos;
        /// <summary>
        /// Average unit cost of the units added; the report shows 0.00 for an article that was only
        /// sold.
        /// </summary>
        private double preciopromedio;
        private int cantidadVendidios;
        private double precioventa;
        private string idArticulo;

        public string NombreArticulo { get => nombreArticulo; set => nombreArticulo = value; }
        public int CantidadAnadidos { get => cantidadAnadidos; set => cantidadAnadidos = value; }
        public double Preciopromedio { get => preciopromedio; set => preciopromedio = value; }
        public int CantidadVendidios { get => cantidadVendidios; set => cantidadVendidios = value; }
        public double Precioventa { get => precioventa; set => precioventa = value; }
        public string IdArticulo { get => idArticulo; set => idArticulo = value; }

        public Ganancias(string nombreArticulo, int cantidadAnadidos, double preciopromedio, int cantidadVendidios, double precioventa, string idArticulo)
        {
            this.nombreArticulo = nombreArticulo;
            this.cantidadAnadidos = cantidadAnadidos;
            this.preciopromedio = preciopromedio;
            this.cantidadVendidios = cantidadVendidios;
            this.precioventa = precioventa;
            this.idArticulo = idArticulo;
        }
    }
}
