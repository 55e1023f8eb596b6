/*
 * Plain record of a user row: login name, display name, password, role, status, and the branch
 * both as id and as name. It has no accessors, so its values are reachable only from inside the
 * class.
 */
namespace Punto_venta
{
    /// <summary>
    /// User with the name of its branch, read by Conexion.consultaUsuarios.
    /// </summary>
    class Usuario
    {
        private string idUsuario;
        private string usuario;
        private string nombre;
        private string contrasena;
        private string rol;
        private string estatus;
        private string idSucursal;
        private string sucursal;

        public Usuario(string idUsuario, string usuario, string nombre, string contrasena, string rol, string estatus, string idSucursal, string sucursal)
        {
            this.idUsuario = idUsuario;
            this.usuario = usuario;
            this.nombre = nombre;
            this.contrasena = contrasena;
            this.rol = rol;
            this.estatus = estatus;
            this.idSucursal = idSucursal;
            this.sucursal = sucursal;
        }
    }
}
