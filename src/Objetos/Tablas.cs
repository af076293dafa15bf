/*
 * Table names kept as shared constants so that code using them refers to each table by one fixed
 * name.
 */
namespace Common.Objetos
{
    public static class Tablas
    {
        public const string AREA = "area";
        public const string EMPLEADO = "empleado";
        public const string PERSONA = "persona";
        public const string EMPLEADO_AREA = "empleado_area";
        public const string REQUISICION = "requisicion";
    }
}
