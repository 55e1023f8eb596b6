/*
 * Plain record of a branch: its id and name plus the header, size and printer-name ticket
 * settings, which the login query also copies into DatosSesion. It has no accessors.
 */
namespace Punto_venta
{
    /// <summary>
    /// Branch with its ticket settings, read by Conexion.consultaSucursales.
    /// </summary>
    class Sucursal
    {
        private string idSucursal;
        private string sucursal;
        private string encabezado;
        private string tamano;
        private string nombreImpresora;

        public Sucursal(string idSucursal, string sucursal, string encabezado, string tamano, string nombreImpresora)
        {
            this.idSucursal = idSucursal;
            this.sucursal = sucursal;
            this.encabezado = encabezado;
            this.tamano = tamano;
            this.nombreImpresora = nombreImpresora;
        }
    }
}
