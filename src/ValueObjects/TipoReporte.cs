/*
 * Four report formats, each with its display text in a Description attribute.
 */
using System.ComponentModel;

namespace Common.ValueObjects
{
    public enum TipoReporte
    {
        /// <summary>
        /// Explicit values 0 to 3 keep each member's integer fixed even if members are reordered.
        /// </summary>
        [Description("Normal")]
        FORMATO_CONTEO_NORMAL = 0,

        [Description("Normal A-B")]
        FORMATO_CONTEO_NORMAL_A_B = 1,

        [Description("Referenciados - Normal")]
        FORMATO_CONTEO_REFERENCIADOS_NORMAL = 2,

        [Description("Referenciados - Normal A-B")]
        FORMATO_CONTEO_REFERENCIADOS_A_B = 3,
    }
}
