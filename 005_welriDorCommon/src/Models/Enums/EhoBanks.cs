/*
 * Bank members with explicit, non-contiguous numeric values. Any number stored or cast to this
 * enum depends on these values staying unchanged.
 */
namespace welriDor.Common.Models.Enums
{
    public enum EhoBanks
    {
        IsBank = 64,

        Akbank = 46,

        YapiKredi = 67,

        Albaraka = 203,

        Denizbank = 134,

        Fibabanka = 103,

        Garanti = 62,

        Vakif = 15,

        Ziraat = 10,

        VakifKatilim = 210,

        TEB = 32,

        Halkbank = 12,

        KuveytTurk = 205,

        Odeabank = 146,

        Finansbank = 111
    }
}
