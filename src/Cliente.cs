namespace Punto_venta
{
    /// <summary>
    /// Customer with its current debt. The start hands an empty one to frmSeleccionaCliente, which
    /// writes the chosen row into it.
    /// </summary>
    public class Cliente
    {
        private string idCliente;
        private string nombrecliente;
        private string telefonocliente;
        private double deuda;
        private string correo;

        public string IdCliente { get => idCliente; set => idCliente = value; }
        public string Nombrecliente { get => nombrecliente; set => nombrecliente = value; }
        public string Telefonocliente { get => telefonocliente; set => telefonocliente = value; }
        public double Deuda { get => deuda; set => deuda = value; }
        public string Correo { get => correo; set => correo = value; }

        public Cliente() { }

        public Cliente(string idCliente, string nombrecliente, string telefonocliente, double deuda, string correo)
        {
            this.idCliente = idCliente;
            this.nombrecliente = nombrecliente;
            this.telefonocliente = telefonocliente;
            this.deuda = deuda;
            this.correo = correo;
        }
    }
}
