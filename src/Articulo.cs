/*
 * Carries one article in three shapes: a catalogue record with its branch and stock, a catalogue
 * line read back from a sale, and a generic-product line that has only a description and prices.
 * Each constructor fills only its own subset of fields and leaves the rest null or zero. Code
 * reading an instance must therefore know which constructor built it. Only price, discount, brand,
 * model, description, status and detail-id fields have properties; the others are set once, by the
 * catalogue constructor.
 */
namespace Punto_venta
{
    /// <summary>
    /// A catalogue article, or one line of a sale (catalogue or generic product). Precio_articulo is
    /// the list price and Precio_final the amount charged on the line.
    /// </summary>
    class Articulo
    {
        /// <summary>
        /// Set only by the catalogue constructor; the sale-line constructor puts the article id
        /// into codigo instead.
        /// </summary>
        private string idArticulo;
        private string codigo;
        private string marca;
        private string modelo;
        private string descriprion;
        private int cantidad;
        /// <summary>
        /// In the tests' data, Precio_final equals this list price less Descuento: 150 − 10 = 140
        /// for a catalogue line and 170 − 5 = 165 for a generic one.
        /// </summary>
        private double precio_articulo;
        private string tipoarticulo;
        private double preciodollar;
        private double precio_final;
        private string sucursal;
        private string idSucursal;
        private double preciounitario;
        /// <summary>
        /// An amount rather than a percentage in the tests' data: it is the gap between the list
        /// price and the charged price.
        /// </summary>
        private double descuento;
        /// <summary>
        /// Line status from the sale detail; a line whose status is devuelto is refused a second
        /// return.
        /// </summary>
        private string estatus;
        private string idDetalleVenta;

        public string Codigo { get => codigo; set => codigo = value; }
        public string Descriprion { get => descriprion; set => descriprion = value; }
        public string Marca { get => marca; set => marca = value; }
        public string Modelo { get => modelo; set => modelo = value; }
        public double Precio_articulo { get => precio_articulo; set => precio_articulo = value; }
        public double Preciodollar { get => preciodollar; set => preciodollar = value; }
        public double Descuento { get => descuento; set => descuento = value; }
        public double Precio_final { get => precio_final; set => precio_final = value; }
        public string Estatus { get => estatus; set => estatus = value; }
        public string IdDetalleVenta { get => idDetalleVenta; set => idDetalleVenta = value; }

        /// <summary>
        /// Catalogue article with its branch.
        /// </summary>
        public Articulo(string idArticulo, string codigo, string marca, string modelo, string descripcion, int cantidad, double precio, string tipoarticulo, double preciodollar, double preciofinal, string sucursal, string idSucursal, double preciounitario)
        {
            this.idArticulo = idArticulo;
            this.codigo = codigo;
            this.marca = marca;
            this.modelo = modelo;
            this.descriprion = descripcion;
            this.cantidad = cantidad;
            this.precio_articulo = precio;
            this.tipoarticulo = tipoarticulo;
            this.preciodollar = preciodollar;
            this.precio_final = preciofinal;
            this.sucursal = sucursal;
            this.idSucursal = idSucursal;
            this.preciounitario = preciounitario;
        }

        /// <summary>
        /// Catalogue line of a sale. The article's id is kept in Codigo, which the sale detail's
        /// return hands on as art_id_articulo.
        /// </summary>
        public Articulo(string marca, string modelo, string descripcion, double preciofinal, double precio, double descuento, double preciodollar, string idArticulo, string estatus, string idDetalleVenta)
        {
            this.marca = marca;
            this.modelo = modelo;
            this.descriprion = descripcion;
            this.precio_final = preciofinal;
            this.precio_articulo = precio;
            this.descuento = descuento;
            this.preciodollar = preciodollar;
            this.codigo = idArticulo;
            this.estatus = estatus;
            this.idDetalleVenta = idDetalleVenta;
        }

        /// <summary>
        /// Generic-product line of a sale.
        /// </summary>
        public Articulo(string descripcion, double preciofinal, double precio, double descuento)
        {
            // Codigo, brand, model, status and detail id stay null on a generic line.
            this.descriprion = descripcion;
            this.precio_final = preciofinal;
            this.precio_articulo = precio;
            this.descuento = descuento;
        }
    }
}
