#!/usr/bin/env bash
# ./punto_venta.sh test                               builds and runs the tests on their own database
# ./punto_venta.sh start USUARIO CONTRASENA [ganancias]  builds and starts the program on punto_venta
set -euo pipefail
cd "$(dirname "$0")"

# Installs what is missing, starts MariaDB and gives the program's user the database $1.
prepara() {
    local faltan=""
    for paquete in mono-devel mariadb-server xvfb xauth; do
        dpkg -s "$paquete" >/dev/null 2>&1 || faltan="$faltan $paquete"
    done
    if [ -n "$faltan" ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $faltan
    fi
    mariadb-admin ping >/dev/null 2>&1 || service mariadb start
    mariadb -e "CREATE DATABASE IF NOT EXISTS $1;
        CREATE USER IF NOT EXISTS 'punto_venta'@'localhost' IDENTIFIED BY 'punto_venta';
        GRANT ALL ON $1.* TO 'punto_venta'@'localhost';"
}

case "${1:-}" in
    test)
        prepara punto_venta_pruebas
        mariadb -e "DROP DATABASE punto_venta_pruebas; CREATE DATABASE punto_venta_pruebas;"
        mariadb punto_venta_pruebas < src/punto_venta.sql
        xvfb-run -a dotnet test tests/Punto_venta.Tests
        ;;
    start)
        shift
        prepara punto_venta
        if [ "$(mariadb -N -e "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema='punto_venta'")" = 0 ]; then
            mariadb punto_venta < src/punto_venta.sql
        fi
        dotnet build src/Punto_venta.csproj
        if [ -n "${DISPLAY:-}" ]; then
            mono src/bin/Debug/net48/Punto_venta.exe "$@"
        else
            xvfb-run -a mono src/bin/Debug/net48/Punto_venta.exe "$@"
        fi
        ;;
    *)
        echo "uso: $0 test | start USUARIO CONTRASENA [ganancias]" >&2
        exit 2
        ;;
esac
