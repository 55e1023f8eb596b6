/*
 * Runs SQL text against the MySQL database named by the "punto_venta" connection string and maps
 * result rows into the program's own objects or into WinForms combo items. Every public method
 * opens its own connection, runs one command, reads what it needs and closes the connection in a
 * finally block, so no connection is shared between calls or held between them. Except for
 * ejecutaSentencia, failures are written to the console and to LogController and then swallowed.
 * The caller then gets an empty list, null, "", 0 or a fixed default date, the same value it gets
 * when no rows match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.SqlTypes;
using System.Configuration;

namespace Punto_venta
{
    /// <summary>
    /// Holds only the connection string, so an instance carries no open connection or reader
    /// between calls. Two instances, or two calls on one instance, each open separate connections
    /// and do not see each other's state.
    /// </summary>
    internal class Conexion
    {
        /// <summary>
        /// Read once per instance, when the instance is built.
        /// ConfigurationManager.ConnectionStrings returns null for a name it does not have, so a
        /// configuration without a "punto_venta" entry makes this initializer throw
        /// NullReferenceException inside the Conexion constructor. That happens before any method
        /// runs.
        /// </summary>
        private string connectionString = ConfigurationManager.ConnectionStrings["punto_venta"].ConnectionString;
        /// <summary>
        /// Runs a statement that returns no rows, such as an UPDATE or DELETE, and discards the
        /// affected-row count. This is the only method here whose failures reach the caller: the
        /// exception is logged and then rethrown, so code after the call runs only when the
        /// statement succeeded.
        /// </summary>
        public void ejecutaSentencia(string consulta)
        {
            // A new connection object per call; the finally block below closes it whether the
            // command succeeds or fails.
            MySqlConnection conexion = new MySqlConnection(connectionString);
            try
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand(consulta, conexion);
                comando.ExecuteNonQuery();
                conexion.Close();
            }
            catch (Exception exp)
            {
                // The log line joins the full type name, the running method's name and the whole
                // exception text, each separated by a dot. For example, it starts with
                // "Punto_venta.Conexion.ejecutaSentencia." and the exception's type, message and
                // stack trace follow. Every catch block in this class builds the same shape of
                // message.
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                // The caller must not go on as if the change were written.
                throw;
            }
            finally
            {
                conexion.Close();
            }
        }

        /// <summary>
        /// Runs one statement, normally an INSERT, and returns the id that MySQL generated for it.
        /// The result has three meanings: the generated id on success, -1 when the failure message
        /// begins with "Duplicate" (the wording of MySQL's duplicate-key error), and 0 for any
        /// other failure. Callers compare against these values instead of catching exceptions.
        /// </summary>
        public long ejecutaSentenciaID(string consulta)
        {
            // Starts at 0, so any failure that is not a duplicate comes back as 0.
            long valor = 0;
            MySqlConnection conexion = new MySqlConnection(connectionString);
            try
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand(consulta, conexion);
                comando.ExecuteNonQuery();
                // LastInsertedId is read from the same command object right after ExecuteNonQuery,
                // while the connection is still open. It is the auto-increment value produced by
                // that statement on this connection.
                valor = comando.LastInsertedId;
            }
            catch (Exception exp)
            {
                // Only the first nine characters of the message are compared. Any message that
                // starts with "Duplicate" maps to -1, and the error is still logged below.
                if (exp.Message.Substring(0,9) == "Duplicate") {
                    valor = -1;
                }
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            // Reached on success and on every swallowed error, since the catch block does not
            // rethrow.
            return valor;
        }

        /// <summary>
        /// Maps each row of the query into a Marca built from mar_id_marca and mar_descripcion. The
        /// query text must return both columns under exactly these names, or the first row throws
        /// inside the loop.
        /// </summary>
        public List<Marca> consultaMarcas(string consulta)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            // CommandTimeout is in seconds. Every reading method in this class allows the query up
            // to a minute.
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<Marca> listadoMarcas = new List<Marca>();
            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                // HasRows is checked before reading only so that an empty result can be logged. In
                // both branches the method returns the same list, which is empty when no rows came
                // back.
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        // GetInt32 and GetString look the column up by name in the current row. A
                        // missing column, or a NULL in either column, raises an exception that the
                        // catch block below swallows.
                        listadoMarcas.Add(new Marca(reader.GetInt32("mar_id_marca"), reader.GetString("mar_descripcion")));
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                // An exception in the middle of the loop leaves the rows read before it in the
                // list. The caller then receives a shortened list with no sign that reading
                // stopped early.
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return listadoMarcas;
        }

        /// <summary>
        /// Returns mod_id_marca from the query's result as a string. The loop overwrites Strmarca
        /// on every row, so with several rows the last one wins. The result is "" when there are no
        /// rows or when reading fails.
        /// </summary>
        public String consultaMarcadelModelo(string consulta)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            String Strmarca = "";
            
            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        // The column is read with GetString, so the caller gets text and must
                        // convert it if it needs a number.
                        Strmarca = reader.GetString("mod_id_marca");
                       
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return Strmarca;
        }

        /// <summary>
        /// Builds one Modelo per row from the model's id and description together with mar_id_marca
        /// and mar_descripcion. The query must therefore return brand columns next to the model
        /// columns, for example through a join, under these exact names.
        /// </summary>
        public List<Modelo> consultaModelos(string consulta)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<Modelo> listadoModelos = new List<Modelo>();
            
            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        listadoModelos.Add(new Modelo(reader.GetInt32("mod_id_modelo"), 
                            reader.GetString("mod_descripcion"),
                            reader.GetInt32("mar_id_marca"),
                            reader.GetString("mar_descripcion")));
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return listadoModelos;
        }

        /// <summary>
        /// Builds one Articulo per row from thirteen columns that span the article (art_*), its
        /// brand and model descriptions and its branch (suc_sucursal, suc_id_sucursal). The query
        /// must supply every one of these names, or the first row fails and the list comes back
        /// empty.
        /// </summary>
        public List<Articulo> consultaArticulos(string consulta)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<Articulo> listadoArticulos = new List<Articulo>();
            
            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        // The arguments are positional, so their order must match the Articulo
                        // constructor. Ids are read as strings and prices with GetDouble.
                        listadoArticulos.Add(new Articulo(reader.GetString("art_id_articulo"), 
                            reader.GetString("art_codigo"), 
                            reader.GetString("mar_descripcion"),
                            reader.GetString("mod_descripcion"),
                            reader.GetString("art_descripcion"),
                            reader.GetInt32("art_cantidad"),
                            reader.GetDouble("art_precio"),
                            reader.GetString("art_tipoarticulo"),
                            reader.GetDouble("art_preciodollar"),
                            reader.GetDouble("art_precio"),
                            reader.GetString("suc_sucursal"),
                            reader.GetString("suc_id_sucursal"),
                            reader.GetDouble("art_preciounitario")));
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return listadoArticulos;
        }

        /// <summary>
        /// Builds one Usuario per row from the usu_* columns, the stored usu_contrasena value
        /// included, plus suc_sucursal. The query must therefore pull in the branch name next to
        /// the user columns.
        /// </summary>
        public List<Usuario> consultaUsuarios(string consulta)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<Usuario> listadoUsuarios = new List<Usuario>();

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        listadoUsuarios.Add(new Usuario(reader.GetString("usu_id_usuario"),
                            reader.GetString("usu_usuario"),
                            reader.GetString("usu_nombre"),
                            reader.GetString("usu_contrasena"),
                            reader.GetString("usu_rol"),
                            reader.GetString("usu_estatus"),
                            reader.GetString("usu_id_sucursal"),
                            reader.GetString("suc_sucursal")));
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return listadoUsuarios;
        }

        /// <summary>
        /// Builds Articulo objects through a different constructor overload. It takes ten values
        /// that mix dv_* sale-detail columns (price, discount, status, detail id) with article,
        /// brand and model columns. The query must join those sources so that every name below is
        /// present in each row.
        /// </summary>
        public List<Articulo> consultaArticulosDetalle(string consulta)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<Articulo> listadoArticulos = new List<Articulo>();

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        listadoArticulos.Add(new Articulo(
                            reader.GetString("mar_descripcion"),
                            reader.GetString("mod_descripcion"),
                            reader.GetString("art_descripcion"),
                            reader.GetDouble("dv_precio"),
                            reader.GetDouble("art_precio"),
                            reader.GetDouble("dv_descuento"),
                            reader.GetDouble("art_preciodollar"),
                            reader.GetString("art_id_articulo"),
                            reader.GetString("dv_estatus"),
                            reader.GetString("dv_id_detalleventa")));
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return listadoArticulos;
        }

        /// <summary>
        /// Uses the four-argument Articulo overload. It reads the pg_descripcion and pg_precio
        /// columns together with the sale-detail price and discount, so the query must return these
        /// four names.
        /// </summary>
        public List<Articulo> consultaArticulosGenericos(string consulta)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<Articulo> listadoArticulos = new List<Articulo>();

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        listadoArticulos.Add(new Articulo(
                            reader.GetString("pg_descripcion"),
                            reader.GetDouble("dv_precio"),
                            reader.GetDouble("pg_precio"),
                            reader.GetDouble("dv_descuento")));
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return listadoArticulos;
        }


        /// <summary>
        /// Appends a "Seleccione" placeholder and then one ElementoCombo per row to the combo box
        /// it receives, and returns that same instance. campoid and campodescripcion name the
        /// columns used as each item's value and text. Items already in the combo are kept, so each
        /// call appends another placeholder and another set of rows after them.
        /// </summary>
        public ComboBox llenaComboGeneral(string consulta, ComboBox cmbCombo, string campoid, string campodescripcion)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            
            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                // The placeholder is added only after ExecuteReader succeeds. If opening the
                // connection or running the query fails, the combo gets no new items at all.
                cmbCombo.Items.Add(new ElementoCombo("", "Seleccione"));
                // Selects the placeholder, which has an empty id, before any data row is added.
                // The combo therefore starts with nothing real chosen, as long as it had no items
                // before this call.
                cmbCombo.SelectedIndex = 0;
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        // Both columns are read as strings, so numeric ids arrive as text inside
                        // ElementoCombo.
                        cmbCombo.Items.Add(new ElementoCombo(
                            reader.GetString(campoid),
                            reader.GetString(campodescripcion)));
                    } 
                }
                else
                {
                    // Unlike the other methods, this empty-result message goes only to the console
                    // and is not sent to LogController.
                    Console.WriteLine("no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            // Returns the argument itself, already changed, so callers can use either the argument
            // or the return value.
            return cmbCombo;
        }

        /// <summary>
        /// Reads one named column and returns its value as a string. Every row overwrites strvalor,
        /// so with several rows the last row's value is returned. The result is "" when there are
        /// no rows, when the column is NULL or when the query fails, and the caller cannot tell
        /// these cases apart.
        /// </summary>
        public string obtieneValor(string consulta, string campo)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            String strvalor = "";
            
            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        // campo must match a column name or alias in the query's output, for
                        // example the alias given to an aggregate.
                        strvalor = reader.GetString(campo);
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return strvalor;
        }

        /// <summary>
        /// Integer version of obtieneValor: the last row's value, or 0 when there are no rows or
        /// the read fails. A real 0 stored in the column gives the same result as no data.
        /// </summary>
        public int obtieneValorEntero(string consulta, string campo)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            int intvalor = 0;

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        // GetInt32 raises an exception for a NULL in the column; the general catch
                        // below swallows it and logs it, and the value stays 0.
                        intvalor = reader.GetInt32(campo);
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return intvalor;
        }

        /// <summary>
        /// Double version of obtieneValor, with one extra rule: a NULL in the column gives 0. That
        /// NULL case is not logged, while other failures are logged and also give 0 (or the value
        /// from an earlier row).
        /// </summary>
        public double obtieneValorDouble(string consulta, string campo)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            Double doubleValor = 0;

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        doubleValor = reader.GetDouble(campo);
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch(System.Data.SqlTypes.SqlNullValueException)
            {
                // A NULL read with GetDouble surfaces as SqlNullValueException, for example when
                // an aggregate has no rows to work on. That case is reset to 0 here and is not
                // logged, because it counts as "no amount" and not as an error.
                doubleValor = 0;
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return doubleValor;
        }

        /// <summary>
        /// Builds one Venta per row with the twelve-argument constructor. It mixes the ven_*
        /// payment columns with usu_nombre and a formatted ven_fecha, so the query must join the
        /// user table to supply usu_nombre.
        /// </summary>
        public List<Venta> consultaVentas(string consulta)
        {

            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<Venta> listadoVentas = new List<Venta>();

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    // vendedor is never assigned, so every Venta built here gets an empty string
                    // in that argument position, while the user's name is passed separately from
                    // usu_nombre.
                    String vendedor = "";
                    String fecha = "";
                    while (reader.Read())
                    {
                        // The sale date becomes text as day-month-year with a 24-hour hour:minute
                        // time, separated by dashes and a colon. Any other format the caller needs
                        // has to be rebuilt from this string.
                        fecha = reader.GetDateTime("ven_fecha").ToString("dd-MM-yyyy HH:mm");
                        listadoVentas.Add(new Venta(reader.GetInt32("ven_id_venta"),
                            reader.GetString("ven_totalpesos"),
                            vendedor,
                            fecha,
                            reader.GetString("usu_nombre"),
                            reader.GetString("ven_cambio"),
                            reader.GetString("ven_pesos"),
                            reader.GetString("ven_dolar"),
                            reader.GetString("ven_tarjeta"),
                            reader.GetDouble("ven_credito"),
                            reader.GetString("ven_tipotransaccion"),
                            reader.GetString("ven_abono")));
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return listadoVentas;
        }

        /// <summary>
        /// Reads one row of totals under the aliases total, pesos, dolar, tarjeta, cambio, credito
        /// and abono, and returns it as a single Venta. The result is null when there are no rows
        /// or when the query fails. It is a Venta of all "0" strings when any of these columns is
        /// NULL.
        /// </summary>
        public Venta consultaVentasTotales(string consulta)
        {

            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            Venta venta = null;

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    // Only the first row is read; any further rows are ignored.
                    if (reader.Read())
                    {
                        venta = new Venta(
                                reader.GetString("total"),
                                reader.GetString("pesos"),
                                reader.GetString("dolar"),
                                reader.GetString("tarjeta"),
                                reader.GetString("cambio"),
                                reader.GetString("credito"),
                                reader.GetString("abono")
                                );
                    }
                     
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (SqlNullValueException)
            {
                // An exception raised while the constructor arguments are still being read means
                // venta was never assigned. It is replaced here with zeros, so NULL totals (for
                // example a period with no sales) come back as a usable object and not as null.
                venta = new Venta("0", "0", "0", "0", "0", "0", "0");
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            // The caller must still check for null, which is the result for no rows or for any
            // error other than a NULL value.
            return venta;
        }

        /// <summary>
        /// Builds one Venta per row through the eleven-argument overload. Compared with
        /// consultaVentas it adds ven_saldofecha and drops ven_cambio and vendedor, and it reads
        /// ven_credito as a string. The date uses the same day-month-year hour:minute format.
        /// </summary>
        public List<Venta> consultaDetalleCredito(string consulta)
        {

            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<Venta> listadoVentas = new List<Venta>();

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    String fecha = "";
                    while (reader.Read())
                    {
                        fecha = reader.GetDateTime("ven_fecha").ToString("dd-MM-yyyy HH:mm");
                        listadoVentas.Add(new Venta(reader.GetInt32("ven_id_venta"),
                            reader.GetString("ven_totalpesos"),
                            reader.GetString("ven_pesos"),
                            reader.GetString("ven_dolar"),
                            reader.GetString("ven_tarjeta"),
                            reader.GetString("ven_credito"),
                            reader.GetString("ven_abono"),
                            fecha,
                            reader.GetString("usu_nombre"),
                            reader.GetString("ven_saldofecha"),
                            reader.GetString("ven_tipotransaccion")));
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return listadoVentas;
        }

        /// <summary>
        /// Builds one Venta per row with customer name and phone, payment amounts and
        /// ven_observaciones. The query must join the customer (cli_*) and user (usu_nombre) data
        /// to the sale row.
        /// </summary>
        public List<Venta> consultaGarantias(string consulta)
        {

            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<Venta> listadoVentas = new List<Venta>();

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    String fecha = "";
                    String vendedor = "";
                    while (reader.Read())
                    {
                        DateTime fechadt = reader.GetDateTime("ven_fecha");
                        // Unlike the other sale methods, this one formats the date through
                        // Utilerias.imprimeFechaFormateada instead of a fixed format string, so
                        // its text can differ from consultaVentas.
                        fecha = Utilerias.imprimeFechaFormateada(fechadt, true);

                        // As in consultaVentas, vendedor stays an empty string and the user's name
                        // comes from usu_nombre.
                        listadoVentas.Add(new Venta(reader.GetInt32("ven_id_venta"),
                            vendedor,
                            fecha,
                            reader.GetString("usu_nombre"),
                            reader.GetString("cli_nombre"),
                            reader.GetString("cli_telefono"),
                            reader.GetString("ven_pesos"),
                            reader.GetString("ven_dolar"),
                            reader.GetString("ven_tarjeta"),
                            reader.GetString("ven_totalpesos"),
                            reader.GetString("ven_cambio"),
                            reader.GetString("ven_observaciones"),
                            reader.GetString("ven_credito")));
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return listadoVentas;
        }

        /// <summary>
        /// Builds one Cliente per row. The customer id, name, phone and email are read as strings
        /// and cli_deuda with GetDouble, so a NULL debt makes that row throw and stops the list at
        /// that point.
        /// </summary>
        public List<Cliente> consultaClientes(string consulta)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<Cliente> listadoClientes = new List<Cliente>();

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        listadoClientes.Add(new Cliente(reader.GetString("cli_id_cliente"),
                            reader.GetString("cli_nombre"),
                            reader.GetString("cli_telefono"),
                            reader.GetDouble("cli_deuda"),
                            reader.GetString("cli_correo")));
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return listadoClientes;
        }

        /// <summary>
        /// Returns the first row's abono column as a double, or 0 when there are no rows or the
        /// read fails. Here a NULL is not caught on its own as it is in obtieneValorDouble, so a
        /// NULL sum is logged as an error and still returns 0.
        /// </summary>
        public double consultaAbonos(string consulta)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            double abono = 0;

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    // Reads a single row with if and not while, because the query is expected to
                    // return one aggregate row.
                    if (reader.Read())
                    {
                        abono = reader.GetDouble("abono");
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return abono;
        }

        /// <summary>
        /// Returns the named date column from the last row read. When there are no rows or the read
        /// fails, the result is the default set below.
        /// </summary>
        public DateTime obtieneFecha(string consulta, string campo)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            // new DateTime(1, 1, 1) is equal to DateTime.MinValue. Callers can compare against it
            // to find out that no date was read.
            DateTime fecha = new DateTime(1, 1, 1);

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        fecha = reader.GetDateTime(campo);
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return fecha;
        }

        /// <summary>
        /// Builds one HistorialArticulo per row from ha_cantidad (read as a string), ha_usuario and
        /// ha_fecha. The query must return all three columns under these names.
        /// </summary>
        public List<HistorialArticulo> consultaHistorial(string consulta)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<HistorialArticulo> historial = new List<HistorialArticulo>();

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        historial.Add(new HistorialArticulo(
                            reader.GetString("ha_cantidad"),
                            reader.GetString("ha_usuario"),
                            reader.GetDateTime("ha_fecha"))); 
                    }
                }
                else
                {
                    // This empty-result message goes only to LogController and carries no class or
                    // method prefix, unlike most of the other methods.
                    LogController.WriteLog("No se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return historial;
        }

        /// <summary>
        /// Builds one Sucursal per row from the branch id, name, header, size and printer name.
        /// These are the same branch columns that buscarDatosSesion reads for the logged-in user.
        /// </summary>
        public List<Sucursal> consultaSucursales(string consulta)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<Sucursal> sucursales = new List<Sucursal>();

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        sucursales.Add(new Sucursal(
                            reader.GetString("suc_id_sucursal"),
                            reader.GetString("suc_sucursal"),
                            reader.GetString("suc_encabezado"),
                            reader.GetString("suc_tamano"),
                            reader.GetString("suc_nombreimpresora")));
                    }
                }
                else
                {
                    LogController.WriteLog("No se encontraron registros");
               }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return sucursales;
        }

        /// <summary>
        /// The only method that takes parameter values instead of relying only on the SQL text. It
        /// returns the session data built from the last row read, or null when there are no rows or
        /// the query fails. Callers must treat null as "no session" whatever the cause.
        /// </summary>
        public DatosSesion buscarDatosSesion(string consulta, params MySqlParameter[] parametros)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            // The parameters are attached before the command runs. Each parameter's name must
            // match a placeholder written in consulta, or MySQL reports the placeholder as
            // undefined and the method returns null.
            comando.Parameters.AddRange(parametros);
            MySqlDataReader reader = null;
            DatosSesion datosSesion = null;

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    // With more than one matching row, each row replaces the previous DatosSesion,
                    // so the last row returned decides the session.
                    while (reader.Read())
                    {
                        // The row must carry user, account (usu_id_cuenta, cue_vencimiento,
                        // cue_correo) and branch columns together. A NULL in any of them, for
                        // example a user with no account row, makes the whole lookup fail and
                        // return null.
                        datosSesion = new DatosSesion(reader.GetString("usu_id_usuario"),
                            reader.GetString("usu_rol"),
                            reader.GetString("usu_nombre"),
                            reader.GetString("usu_id_sucursal"),
                            reader.GetString("usu_id_cuenta"),
                            reader.GetDateTime("cue_vencimiento"),
                            reader.GetString("cue_correo"),
                            reader.GetString("suc_sucursal"),
                            reader.GetString("suc_encabezado"),
                            reader.GetString("suc_tamano"),
                            reader.GetString("suc_nombreimpresora"));
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            return datosSesion;
        }

        /// <summary>
        /// Builds one Ganancias per row from the aliases cantidad, pupromedio, cantidadvendidos and
        /// pvpromedio together with art_descripcion and art_id_articulo. The query must compute and
        /// name these aggregates, usually by grouping per article.
        /// </summary>
        public List<Ganancias> buscarGanancias(string consulta)
        {
            MySqlConnection conexion = new MySqlConnection(connectionString);
            MySqlCommand comando = new MySqlCommand(consulta, conexion);
            comando.CommandTimeout = 60;
            MySqlDataReader reader = null;
            List<Ganancias> ganancias = new List<Ganancias>();

            try
            {
                conexion.Open();
                reader = comando.ExecuteReader();
                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        // The two counts are read with GetInt32 and the averages with GetDouble.
                        // An aggregate that comes back as NULL, for example an average with no
                        // sales, makes that row throw, and the list ends before it.
                        ganancias.Add(new Ganancias (
                            reader.GetString("art_descripcion"),
                            reader.GetInt32("cantidad"),
                            reader.GetDouble("pupromedio"),
                            reader.GetInt32("cantidadvendidos"),
                            reader.GetDouble("pvpromedio"),
                            reader.GetString("art_id_articulo")));
                    }
                }
                else
                {
                    Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                    LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + ".no se encontraron registros");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + exp.ToString());
            }
            finally
            {
                conexion.Close();
            }
            // An empty list means no rows or a failed query; the log is the only way to tell the
            // two apart.
            return ganancias;
        }
    }
}
