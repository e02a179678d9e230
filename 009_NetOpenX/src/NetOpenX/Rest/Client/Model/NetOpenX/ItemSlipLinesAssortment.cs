/*
 * Data-only model with no JsonProperty attributes; SetMiktar and Fiyat are non-nullable, so unset
 * values serialize as 0.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;
namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    [ComVisible(false)]
    public class ItemSlipLinesAssortment
    {
        public string AsortiKod { get; set; }

        public string AozDegerKod { get; set; }

        public int SetMiktar { get; set; }

        public double Fiyat { get; set; }


    }


}
