/*
 * Integration tests that run the query text from ConsultaAreas and ConsultaRequisicion against a
 * live MySQL database and compare the rows with expected strings. Each test rebuilds the schema
 * and seeds rows through conectar, and binds any parameters the query needs. It then flattens the
 * results with leer. A final test checks the Description labels on several enums by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Common.Querys;
using Common.ValueObjects;
using MySqlConnector;
using Xunit;

public class PruebasComunes
{
    /// <summary>
    /// Reads the connection string from COMMON_DB, or falls back to a local default. It drops the
    /// five tables, runs schema.sql from the working directory, and then runs the seed SQL, all as
    /// one multi-statement command. The caller owns and disposes the open connection.
    /// </summary>
    static MySqlConnection conectar(string filas)
    {
        var conexion = new MySqlConnection(Environment.GetEnvironmentVariable("COMMON_DB") ?? "Server=localhost;User ID=common;Password=common;Database=common");
        conexion.Open();
        new MySqlCommand("drop table if exists area, empleado, persona, empleado_area, requisicion;" + File.ReadAllText("schema.sql") + filas, conexion).ExecuteNonQuery();
        return conexion;
    }

    /// <summary>
    /// Turns each row into its column values joined by "|", in reader order, so a database null
    /// shows as an empty segment.
    /// </summary>
    static List<string> leer(MySqlCommand comando)
    {
        var filas = new List<string>();
        using (var lector = comando.ExecuteReader())
        {
            while (lector.Read())
            {
                var valores = new object[lector.FieldCount];
                lector.GetValues(valores);
                filas.Add(string.Join("|", valores));
            }
        }
        return filas;
    }

    [Fact]
    public void catalogoAreas()
    {
        // Area 2 is inactive and area 3 points at employee 99, who does not exist. The expected
        // output keeps only area 1, with the person's full name joined in.
        using (var conexion = conectar("insert into persona values (1,'Ana','Ruiz','Paz'); insert into empleado values (10,1);"
            + "insert into area values (1,'Compras',10,1,1),(2,'Baja',10,1,0),(3,'Sin empleado',99,1,1);"))
        {
            Assert.Equal(new[] { "1|Compras|Ana Ruiz Paz|10|1|1" }, leer(new MySqlCommand(new ConsultaAreas().catalogoAreas().ToString(), conexion)));
        }
    }

    [Fact]
    public void empleadoAreas()
    {
        using (var conexion = conectar("insert into area values (1,'Compras',10,1,1),(2,'Almacen',10,1,0),(3,'Ventas',10,1,1);"
            + "insert into empleado_area values (1,10,1),(2,11,3);"))
        {
            var comando = new MySqlCommand(new ConsultaAreas().empleadoAreas().ToString(), conexion);
            comando.Parameters.AddWithValue("@idEmpleado", 10);
            // The expected result lists every area, sorted by name, with a 1 only for the area
            // linked to employee 10.
            Assert.Equal(new[] { "2|Almacen|0", "1|Compras|1", "3|Ventas|0" }, leer(comando));
        }
    }

    [Fact]
    public void obtenerRequisiciones()
    {
        using (var conexion = conectar("insert into area values (1,'Compras',10,1,1),(2,'Almacen',10,1,1);"
            + "insert into requisicion values (1,101,1,1,2,1,'fin','',0,0,'2024-03-31 23:59:59'),(2,102,1,1,2,1,'despues','',0,0,'2024-04-01'),"
            + "(3,103,1,2,1,4,'vieja','',0,0,'2020-01-01'),(4,104,2,1,2,1,'otra','',0,0,'2024-03-15'),(5,105,2,1,2,4,'otra','',0,0,'2020-01-01');"))
        {
            var comando = new MySqlCommand(new ConsultaRequisicion().obtenerRequisiciones().ToString(), conexion);
            comando.Parameters.AddWithValue("@fechaInicio", "2024-03-01");
            comando.Parameters.AddWithValue("@fechaFin", "2024-03-31");
            comando.Parameters.AddWithValue("@idSucursal", 1);
            var filas = leer(comando);
            // The test sorts the rows first, so the assertion does not depend on the order the
            // query returns them in.
            filas.Sort(StringComparer.Ordinal);
            Assert.Equal(new[] { "1|101|1|Compras|2|Almacen|1|fin", "3|103|2|Almacen|1|Compras|4|vieja" }, filas);
        }
    }

    [Fact]
    public void regresarEstatus()
    {
        // Rows 1 and 3 share consecutivo 101 but differ in id, so the test checks that only the
        // row matching both keys is reset.
        using (var conexion = conectar("insert into requisicion values (1,101,1,1,2,3,'','ruta',7,8,now()),(2,102,1,1,2,3,'','ruta',7,8,now()),(3,101,2,1,2,3,'','ruta',7,8,now());"))
        {
            var comando = new MySqlCommand(new ConsultaRequisicion().regresarEstatus().ToString(), conexion);
            comando.Parameters.AddWithValue("@idRequisicion", 1);
            comando.Parameters.AddWithValue("@consecutivo", 101);
            comando.ExecuteNonQuery();
            Assert.Equal(new[] { "1|0|-1|-1|", "2|3|7|8|ruta", "3|3|7|8|ruta" }, leer(new MySqlCommand("select idRequisicion, estatus, chofer, idCamion, comentariosEstatus from requisicion order by idRequisicion", conexion)));
        }
    }

    [Fact]
    public void etiquetas()
    {
        // Reads the first DescriptionAttribute on the enum member, and throws if the member has
        // none.
        string etiqueta(Enum valor) => ((DescriptionAttribute)valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false)[0]).Description;
        Assert.Equal("Normal A-B", etiqueta(TipoReporte.FORMATO_CONTEO_NORMAL_A_B));
        Assert.Equal("1 al 10", etiqueta(TipoRespuestaEncuesta.NUMERO_1_10));
        Assert.Equal("Celular", etiqueta(TipoTelefono.CELULAR));
    }
}
