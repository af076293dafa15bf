/*
 * Builds SQL text for area queries and returns it in a StringBuilder for a caller to run, taking
 * table names from the Tablas constants. One query lists active areas with the full name of the
 * employee in charge. The other lists every area, marking those assigned to the employee bound to
 * @idEmpleado.
 */
using Common.Objetos;
using System.Linq;
using System.Text;

namespace Common.Querys
{
    public class ConsultaAreas
    {
        public StringBuilder catalogoAreas()
        {
            StringBuilder code = new StringBuilder();

            code.Append("select\tA.idArea, descripcion, concat(C.nombre,' ',C.apellidoPaterno,' ',C.apellidoMaterno) as encargado, A.idEmpleado, A.aplicaRequisicion, A.estatus ");
            code.Append(string.Format("from {0} A ", Tablas.AREA));
            // Inner joins drop any area whose employee or person row is missing.
            code.Append(string.Format("inner\tjoin {0} B on (A.idEmpleado=B.idEmpleado) ", Tablas.EMPLEADO));
            code.Append(string.Format("inner\tjoin {0} C on (B.idPersona=C.idPersona) ", Tablas.PERSONA));
            code.Append("where A.estatus=1 ");

            return code;
        }

        public StringBuilder empleadoAreas()
        {
            StringBuilder code = new StringBuilder();

            code.Append("select\tA.idArea, ");
            code.Append("A.descripcion, ");
            // The flag is 1 when a matching EMPLEADO_AREA row exists, and 0 otherwise.
            code.Append("(case when B.idEmpleadoArea is null then 0 else 1 end) as seleccionado ");
            code.Append(string.Format("from {0} A ", Tablas.AREA));
            // The employee filter sits in the join condition rather than in WHERE, so areas with
            // no assignment still appear, with seleccionado 0.
            code.Append(string.Format("left join  {0} B on (A.idArea=B.idArea and B.idEmpleado=@idEmpleado) ", Tablas.EMPLEADO_AREA));
            code.Append("order by A.descripcion ");

            return code;
        }
    }
}
