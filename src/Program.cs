/*
 * Logs in from the command line, then runs one or two forms in turn. With fewer than two
 * arguments, or when no user matches, it shows an error and ends. A third argument ganancias opens
 * only the branch's profit report. Otherwise the customer picker fills a shared Cliente, and a
 * chosen customer's credit detail opens next with that customer's debt.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Punto_venta
{
    static class Program
    {
        /// <summary>
        /// Punto_venta.exe USUARIO CONTRASENA [ganancias]: logs in, then opens the customer picker
        /// and the chosen customer's credit detail, or with ganancias the branch's profit report.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            DatosSesion sesion = args.Length < 2 ? null : iniciaSesion(args[0], args[1]);
            if (sesion == null)
            {
                Utilerias.ImprimeMensajeError("Usuario o contraseña incorrectos");
                return;
            }
            if (args.Length > 2 && args[2] == "ganancias")
            {
                Application.Run(new frmReporteGanancias(sesion.Idsucursal));
                return;
            }
            Cliente cliente = new Cliente();
            Application.Run(new frmSeleccionaCliente(sesion, cliente));
            // Application.Run blocks until its form closes, so the choice is already written here;
            // closing the picker without a pick leaves IdCliente null and ends the program.
            if (cliente.IdCliente != null)
                Application.Run(new frmDetalleCredito(cliente.IdCliente, sesion, cliente.Deuda));
        }

        internal static DatosSesion iniciaSesion(string usuario, string contrasena)
        {
            // Parameterised query that yields null when nothing matches, as the login test
            // expects. Its columns follow the order of DatosSesion's constructor parameters.
            return new Conexion().buscarDatosSesion("select usu_id_usuario,usu_rol,usu_nombre,usu_id_sucursal,usu_id_cuenta,cue_vencimiento,cue_correo," +
                "suc_sucursal,suc_encabezado,suc_tamano,suc_nombreimpresora from usuario_o join cuenta_o on cue_id_cuenta=usu_id_cuenta " +
                "join sucursal_o on suc_id_sucursal=usu_id_sucursal where usu_usuario=@usuario and usu_contrasena=@contrasena",
                new MySqlParameter("@usuario", usuario), new MySqlParameter("@contrasena", contrasena));
        }
    }
}
