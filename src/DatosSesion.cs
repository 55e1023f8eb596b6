/*
 * Holds the result of a successful login: the user with its role and name, the account with its
 * expiry and email, and the branch with its ticket header, size and printer name. Only the user,
 * account and branch ids and the user's name are exposed. Program hands this object to the
 * customer picker, the credit detail and, through its branch id, the profit report.
 */
using System;

namespace Punto_venta
{
    /// <summary>
    /// The logged-in user with its account and branch, built by Conexion.buscarDatosSesion.
    /// </summary>
    public class DatosSesion
    {
        private string idusuario;
        private string rol;
        private string nombreUsuario;
        private string idsucursal;
        private string idcuenta;
        /// <summary>
        /// Account expiry, from cue_vencimiento; not exposed.
        /// </summary>
        private DateTime vencimiento;
        private string correo;
        private string sucursal;
        /// <summary>
        /// This field and the two after it hold the branch's ticket settings, from suc_encabezado,
        /// suc_tamano and suc_nombreimpresora.
        /// </summary>
        private string encabezado;
        private string tamano;
        private string nombreImpresora;

        public string Idusuario { get => idusuario; set => idusuario = value; }
        public string Idcuenta { get => idcuenta; set => idcuenta = value; }
        public string Idsucursal { get => idsucursal; set => idsucursal = value; }
        public string NombreUsuario { get => nombreUsuario; set => nombreUsuario = value; }

        public DatosSesion(string idusuario, string rol, string nombreUsuario, string idsucursal, string idcuenta, DateTime vencimiento, string correo, string sucursal, string encabezado, string tamano, string nombreImpresora)
        {
            this.idusuario = idusuario;
            this.rol = rol;
            this.nombreUsuario = nombreUsuario;
            this.idsucursal = idsucursal;
            this.idcuenta = idcuenta;
            this.vencimiento = vencimiento;
            this.correo = correo;
            this.sucursal = sucursal;
            this.encabezado = encabezado;
            this.tamano = tamano;
            this.nombreImpresora = nombreImpresora;
        }
    }
}
