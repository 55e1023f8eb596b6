/*
 * Plain record of a brand's numeric id and description, with no accessors.
 */
namespace Punto_venta
{
    /// <summary>
    /// Brand read by Conexion.consultaMarcas.
    /// </summary>
    class Marca
    {
        private int idMarca;
        private string descripcion;

        public Marca(int idMarca, string descripcion)
        {
            this.idMarca = idMarca;
            this.descripcion = descripcion;
        }
    }
}
