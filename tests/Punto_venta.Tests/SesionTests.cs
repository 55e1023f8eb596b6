/*
 * Checks login against a freshly inserted account, branch and user. A matching user and password
 * yield a session carrying their ids and the user's name; a wrong password yields null.
 */
using Xunit;

namespace Punto_venta.Tests
{
    public class SesionTests
    {
        [Fact]
        public void IniciaSesionConUsuarioYContrasenaSoloSiCoinciden()
        {
            long cuenta = Apoyo.Ejecuta("insert into cuenta_o (cue_correo, cue_vencimiento) values ('s@example.com', '2027-12-31')");
            long sucursal = Apoyo.Ejecuta("insert into sucursal_o (suc_sucursal) values ('Centro')");
            Apoyo.Ejecuta("insert into usuario_o (usu_usuario, usu_nombre, usu_contrasena, usu_id_sucursal, usu_id_cuenta) values ('maria', 'María López', 'Clave1', @p0, @p1)",
                sucursal, cuenta);

            DatosSesion sesion = Program.iniciaSesion("maria", "Clave1");

            Assert.Equal(cuenta.ToString(), sesion.Idcuenta);
            Assert.Equal(sucursal.ToString(), sesion.Idsucursal);
            Assert.Equal("María López", sesion.NombreUsuario);
            Assert.Equal(Apoyo.Valor("select usu_id_usuario from usuario_o where usu_usuario='maria'"), sesion.Idusuario);
            // The password differs only in letter case and is still refused.
            Assert.Null(Program.iniciaSesion("maria", "clave1"));
        }
    }
}
