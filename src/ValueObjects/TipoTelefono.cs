/*
 * Two phone kinds, each with its display text in a Description attribute.
 */
using System.ComponentModel;

namespace Common.ValueObjects
{
    public enum TipoTelefono
    {
        [Description("Fijo")]
        FIJO = 0,

        [Description("Celular")]
        CELULAR = 1,
    }
}
