/*
 * Plain record of a model with its numeric id and description, plus its brand's id and
 * description, with no accessors.
 */
namespace Punto_venta
{
    /// <summary>
    /// Model with its brand, read by Conexion.consultaModelos.
    /// </summary>
    class Modelo
    {
        private int idModelo;
        private string descripcion;
        private int idMarca;
        private string marca;

        public Modelo(int idModelo, string descripcion, int idMarca, string marca)
        {
            this.idModelo = idModelo;
            this.descripcion = descripcion;
            this.idMarca = idMarca;
            this.marca = marca;
        }
    }
}
