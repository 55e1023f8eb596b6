/*
 * Pairs a hidden value with its display text, both fixed at construction.
 */
namespace Punto_venta
{
    class ElementoCombo
    {
        string valor;
        string descripcion;

        public string getValor()
        {
            return valor;
        }
        public string getDescripcion()
        {
            return descripcion;
        }

        public ElementoCombo(string valor, string descripcion)
        {
            this.valor = valor;
            this.descripcion = descripcion;
        }

        /// <summary>
        /// Anything that shows this item through ToString displays only the description, never the
        /// value.
        /// </summary>
        public override string ToString()
        {
            return descripcion;
        }

    }
}
