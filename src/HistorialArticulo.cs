using System;

namespace Punto_venta
{
    /// <summary>
    /// One stock movement of an article, read by Conexion.consultaHistorial.
    /// </summary>
    class HistorialArticulo
    {
        private string cantidad;
        private string usuario;
        private DateTime fecha;

        public HistorialArticulo(string cantidad, string usuario, DateTime fecha)
        {
            this.cantidad = cantidad;
            this.usuario = usuario;
            this.fecha = fecha;
        }
    }
}
