/*
 * Survey answer types, each with its display text in a Description attribute; the specific types
 * run from 0 to 4.
 */
using System.ComponentModel;

namespace Common.ValueObjects
{
    public enum TipoRespuestaEncuesta
    {
        /// <summary>
        /// TODAS is -1, outside that range, so it never equals a specific answer type.
        /// </summary>
        [Description("Todas")]
        TODAS = -1,

        [Description("1 al 5")]
        NUMERO_1_5 = 0,

        [Description("1 al 10")]
        NUMERO_1_10 = 1,

        [Description("Si o no")]
        TEXTO_SI_NO = 2,

        [Description("Respuesta del 1 al 4 (R1.-, R2.-, R3.-, R4.-)")]
        R1_2_3_4 = 3,

        [Description("Respuesta anterior nueva (M.-, B.-, E.-")]
        M_B_E = 4,
    }
}
