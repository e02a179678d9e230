using System;

namespace BaseAlgorithm
{
    public class MinimumStartTime
    {
        public DateTime value;

        public MinimumStartTime()
        {
            value = DateTime.MinValue;
        }
        public MinimumStartTime(DateTime pValue)
        {
            value = pValue;
        }

        // Genel olarak çok kullanılanla karışmasın. UpdateValue için girilecek son opsiyonel parametresi ile algoritma ihtiyaçları için sağlanmıştır.
        public void UpdateValue(DateTime pValue, bool forceUpdate = false)
        {
            // The value only moves later. An equal or earlier date is ignored unless forceUpdate
            // is set. Because the default is MinValue, the first real date always takes effect.
            if (forceUpdate || DateTime.Compare(this.value, pValue) == -1)
            {
                value = pValue;
            }
        }

    }
}
