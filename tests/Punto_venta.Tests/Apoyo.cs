using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

// The tests share one database and the WinForms message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Punto_venta.Tests
{
    /// <summary>
    /// Rows written straight into the tests' database, and the hands of a user on the forms.
    /// </summary>
    static class Apoyo
    {
        /// <summary>
        /// Runs one statement with its values as @p0, @p1… and gives the id it inserted.
        /// </summary>
        public static long Ejecuta(string sql, params object[] valores)
        {
            return Comando(sql, valores, comando => { comando.ExecuteNonQuery(); return comando.LastInsertedId; });
        }

        public static string Valor(string sql, params object[] valores)
        {
            return Comando(sql, valores, comando => Convert.ToString(comando.ExecuteScalar(), CultureInfo.InvariantCulture));
        }

        private static T Comando<T>(string sql, object[] valores, Func<MySqlCommand, T> accion)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConfigurationManager.ConnectionStrings["punto_venta"].ConnectionString))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand(sql, conexion);
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i]);
                return accion(comando);
            }
        }

        /// <summary>
        /// A new account with one branch and one user, logged in the way the start does it.
        /// </summary>
        public static DatosSesion NuevaSesion()
        {
            long cuenta = Ejecuta("insert into cuenta_o (cue_correo, cue_vencimiento) values ('c@example.com', '2027-12-31')");
            long sucursal = Ejecuta("insert into sucursal_o (suc_sucursal) values ('Sucursal')");
            string usuario = "u" + Guid.NewGuid().ToString("N");
            Ejecuta("insert into usuario_o (usu_usuario, usu_nombre, usu_contrasena, usu_id_sucursal, usu_id_cuenta) values (@p0, 'Cajera Uno', 'secreta', @p1, @p2)",
                usuario, sucursal, cuenta);
            return Program.iniciaSesion(usuario, "secreta");
        }

        public static T Control<T>(Form forma, string nombre) where T : Control
        {
            return (T)forma.Controls.Find(nombre, true)[0];
        }

        /// <summary>
        /// A click on a cell's content, raised through the grid as a mouse click raises it.
        /// </summary>
        public static void Clic(DataGridView grid, int columna, int fila)
        {
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(columna, fila) });
        }

        public static List<string> Celdas(DataGridView grid, int columna)
        {
            List<string> celdas = new List<string>();
            foreach (DataGridViewRow fila in grid.Rows)
                celdas.Add(Convert.ToString(fila.Cells[columna].Value));
            return celdas;
        }

        /// <summary>
        /// Answers the dialogs that open from now on, in turn, and keeps their texts: a message
        /// box's message (under Mono it is a Form in Application.OpenForms), or another dialog's
        /// title.
        /// </summary>
        public static List<string> Responde(params DialogResult[] respuestas)
        {
            List<string> textos = new List<string>();
            HashSet<Form> vistas = new HashSet<Form>();
            Timer reloj = new Timer { Interval = 50 };
            reloj.Tick += (s, e) =>
            {
                foreach (Form forma in Application.OpenForms)
                {
                    if (!forma.Modal || !vistas.Add(forma))
                        continue;
                    FieldInfo mensaje = forma.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    textos.Add(mensaje == null ? forma.Text : (string)mensaje.GetValue(forma));
                    forma.DialogResult = respuestas[textos.Count - 1];
                    if (textos.Count == respuestas.Length)
                        reloj.Dispose();
                    return;
                }
            };
            reloj.Start();
            return textos;
        }
    }
}
