/*
 * Builds SQL text for requisitions: a listing filtered by branch and creation date, and an update
 * that resets one requisition. The caller binds the @ parameters before running either.
 */
using Common.Objetos;
using System.Linq;
using System.Text;

namespace Common.Querys
{
    public class ConsultaRequisicion
    {
        public StringBuilder obtenerRequisiciones()
        {
            StringBuilder code = new StringBuilder();

            code.Append("select\tA.idRequisicion, ");
            code.Append("A.consecutivo, ");
            code.Append("A.idAreaOrigen as idOrigen, ");
            code.Append("B.descripcion as origen, ");
            code.Append("A.idAreaDestino as idDestino, ");
            code.Append("C.descripcion as destino, ");
            code.Append("A.estatus, ");
            code.Append("A.comentarios ");
            code.Append(string.Format("from {0} A ", Tablas.REQUISICION));
            // AREA is joined twice, as B and C, to read the origin and destination descriptions
            // separately.
            code.Append(string.Format("inner\tjoin {0} B on (A.idAreaOrigen=B.idArea) ", Tablas.AREA));
            code.Append(string.Format("inner\tjoin {0} C on (A.idAreaDestino=C.idArea) ", Tablas.AREA));
            // The creation date is compared as a 'YYYY-MM-DD' string with the time dropped, so the
            // parameters must use that format, and rows from any hour of the end date match. Rows
            // with status 4 are kept whatever their date, but the branch filter outside the
            // parentheses still applies to them.
            code.Append("where (DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin or A.estatus in (4)) ");
            // This text has no trailing space, so anything appended after it must start with one.
            code.Append("and A.idSucursal=@idSucursal");

            return code;
        }

        public StringBuilder regresarEstatus()
        {
            StringBuilder code = new StringBuilder();

            // Sets the status back to 0, sets chofer and idCamion to -1, and empties
            // comentariosEstatus. A row changes only when both the id and the consecutivo match.
            code.Append(string.Format("update {0} ", Tablas.REQUISICION));
            code.Append("set estatus=0, ");
            code.Append("chofer=-1, ");
            code.Append("idCamion=-1, ");
            code.Append("comentariosEstatus='' ");
            code.Append("where idRequisicion=@idRequisicion ");
            code.Append("and consecutivo=@consecutivo ");

            return code;
        }
    }
}
