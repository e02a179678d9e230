using System;
using System.Collections.Generic;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    /// <summary>
    /// A free window on a machine, plus the capacity it offers. Start and end are kept paired with
    /// the "ForAvailability" dates, and TotalSeconds is always recomputed from start and end.
    /// </summary>
    public class AvailableTimeClass
    {
        #region Private members
        /// <summary>
        /// Müsait aralığın başlama tarihi.
        /// </summary>
        private DateTime fStartTime;

        /// <summary>
        /// Müsait aralığın bitiş tarihi.
        /// </summary>
        private DateTime fEndTime;

        /// <summary>
        /// Müsait aralığın ilk 
        /// oluştuğu ilk zamanın tarihi.
        /// </summary>
        private DateTime fStartDateForAvailability;

        /// <summary>
        /// Müsait aralığın ilk 
        /// oluştuğu ilk zamanın bitiş tarihi.
        /// </summary>
        private DateTime fEndDateForAvailability;

        /// <summary>
        /// Müsait olduğu için (Available) kullanılacak mı? 
        /// </summary>
        private bool fUseForAvailability;

        /// <summary>
        /// Bu operasyondaki quantity, aralığın içerisine sığmıyor ise, aralığının bölünmüş bir uzunluğu olup olmadığını gösterir.
        /// </summary>
        private bool fIsSimultaneously;
        #endregion

        #region Public calculated values
        /// <summary>
        /// Başlangıç ve bitiş saatleri arasındaki süre hesaplanıyor,
        /// Bu süre operasyonu işlerken harcanması gereken süre ile karşılaştırılarak
        /// uygunsa aday kaynaklardan biri olarak değerlendirilecek.
        /// </summary>
        public double TotalSeconds;

        /// <summary>
        /// Standart enum yapısındaki tiplerden biri. 
        /// Otomatik, Sabit veya İzin / Tatil tipinde bir kullanılabilirlik zamanı 
        /// tanımlanabilir.
        /// 
        /// [lis.Top.ScheduleInfoType := stsAutomatic;]
        /// 
        /// TScheduleInfoType = (stsAutomatic, stsConstant, stsExcluded, stsCurrent);
        /// </summary>
        public TScheduleInfoType ScheduleInfoType;

        /// <summary>
        /// Kapasite miktarını temsil eden özelliktir.
        /// Kapasite Miktarı = [Bitiş Tarihi - Başlangıç Tarihi] / [Hesaplanan Üretim Zamanı]
        /// </summary>
        public double Quantity;

        /// <summary>
        /// [Bitiş Tarihi- Başlangıç Tarihi] arasındaki kullanılabilirliğin yüzdesel ifadesi.
        /// </summary>
        public double Percentage;
        #endregion

        #region Other
        /// <summary>
        /// Bu consturucutor'un çağrıldığı işlemlerde hangi işlem olduğu  
        /// datafield.dbo.get_processormachinecount fonksiyonun döndürdüğü tablo.
        /// </summary>
        double fUsingProcessorCount;

        /// <summary>
        /// schedule/avaliable zamanlarının en az biri, cutoffdatenumber ile belirlenen tarihten önce ise true.
        /// </summary>
        public bool ContinuedJobScheduleInfo;
        #endregion

        #region Properties
        public DateTime StartTime
        {
            get
            {
                return fStartTime;
            }
            set
            {
                // Setting the start also overwrites StartDateForAvailability, so any earlier
                // change to that date is lost.
                fStartTime = value;
                fStartDateForAvailability = value;
                // This is computed against whatever end is currently set. If the new start is
                // after the end, TotalSeconds goes negative until EndTime is set again. Because
                // the EndTime setter also recomputes, the final value is right whichever of the
                // two is set first.
                TotalSeconds = (fEndTime - value).TotalSeconds;
            }
        }

        /// <summary>
        /// Müsaitlik aralığının bitiş zamanı
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return fEndTime;
            }
            set
            {
                // Like StartTime, setting the end resets EndDateForAvailability and recomputes the
                // length. Nothing checks that the end follows the start.
                fEndTime = value;
                fEndDateForAvailability = value;
                TotalSeconds = (value - fStartTime).TotalSeconds;
            }
        }

        public double TotalMilliSeconds
        {
            get
            {
                return Utils.ConvertTimeToMilliSecond(TotalSeconds, TTimeUnit.tuSecond);
            }
            set
            {

            }
        }

        public DateTime StartDateForAvailability
        {
            get
            {
                return fStartDateForAvailability;
            }
            set
            {
                fStartDateForAvailability = value;
            }
        }

        public DateTime EndDateForAvailability
        {
            get
            {
                return fEndDateForAvailability;
            }
            set
            {
                fEndDateForAvailability = value;
            }
        }


        /// <summary>
        /// Müsait olduğu için (Available) 
        /// kullanılacak mı? 
        /// </summary>
        public bool UseForAvailability
        {
            get
            {
                return fUseForAvailability;
            }
            set
            {
                fUseForAvailability = value;
            }
        }

        public double UsingProcessorCount
        {
            get
            {
                return fUsingProcessorCount;
            }
            set
            {
                fUsingProcessorCount = value;
            }
        }

        /// <summary>
        /// Bu operasyondaki quantity, aralığın içerisine sığmıyor ise, aralığının bölünmüş bir uzunluğu olup olmadığını gösterir.
        /// </summary>
        public bool IsSimultaneously
        {
            get { return fIsSimultaneously; }
            set { fIsSimultaneously = value; }
        }
        #endregion

        #region Consturctor
        /// <summary>
        /// Müsait varyantlar cache'inde müsaitlik zamanlarının
        /// hesaplanıp eklendiği yerdir.
        /// </summary>
        /// <param name="pStartTime">Operasyona günün başlama tarihi</param>
        /// <param name="pEndTime">Operasyona günün son tarihi.</param>
        /// <param name="pScheduleInfoType">stsAutomatic=0, stsConstant=1, stsExcluded=2, stsCurrent=3 tiplerinden biri.</param>
        public AvailableTimeClass(DateTime pStartTime, DateTime pEndTime, TScheduleInfoType pScheduleInfoType, double pUsingProcessorCount)
        {
            fStartTime = pStartTime;
            fStartDateForAvailability = pStartTime;
            fEndTime = pEndTime;
            fEndDateForAvailability = pEndTime;
            // A window with its end before its start gets a negative TotalSeconds. This is not
            // rejected here.
            TotalSeconds = (pEndTime - pStartTime).TotalSeconds;
            ScheduleInfoType = pScheduleInfoType;
            // Every new window can be used by default. Callers have to opt out explicitly.
            fUseForAvailability = true;
            fUsingProcessorCount = pUsingProcessorCount;
            ContinuedJobScheduleInfo = false;
            // The list is created here, so usedCandidates is never null on a freshly built window.
            usedCandidates = new List<CandidateUsageClass>();
        }
        #endregion

        public List<CandidateUsageClass> usedCandidates;

        public AvailableTimeClass mainAvtItem;

        /// <summary>
        /// Quantity set etmek için yapılan method implementasyonu.
        /// </summary>
        /// <param name="RunTimeAsMilliSecond">Bir çevrimin run time'ı</param>
        /// <param name="pQuantity"></param>
        public void SetQuantity(double RunTimeAsMilliSecond, double pQuantity)
        {
            // With a zero or negative run time, Quantity is left unchanged rather than reset.
            // SetQuantity2 always resets it to 0 first.
            if (RunTimeAsMilliSecond > 0)
                Quantity = Math.Round(TotalSeconds * pQuantity / RunTimeAsMilliSecond * Utility.MSecsPerSec, Utility.floatingPointDecimal);
        }

        /// <summary>
        /// Quantity set etmek için yapılan method implementasyonu.
        /// </summary>
        /// <param name="CycleTimeTimeAsMilliSecond">Eğer run time setupun istemediği türden ise "CycleTime" (Dur-kalk)*Quantity + Setup Time</param>
        /// <param name="UnitQuantityRunTimeAsMilliSecond">Eğer run time setupun istemediği türden ise "RunTime" DurKalk hesabı olmadan.</param>
        /// <param name="pQuantity"></param>
        public void SetQuantity2(double CycleTimeTimeAsMilliSecond, double UnitQuantityRunTimeAsMilliSecond, double pQuantity, bool forFirstPartOfContinuousFlag, double remaing, double tmpUnitQua)
        {
            // Reset first, so every path that finds a zero time yields 0 instead of a stale value.
            // Unlike SetQuantity, no rounding is applied here.
            Quantity = 0;
            if (!forFirstPartOfContinuousFlag)
            {
                if (CycleTimeTimeAsMilliSecond > 0)
                    Quantity = TotalSeconds * pQuantity / CycleTimeTimeAsMilliSecond * Utility.MSecsPerSec;
            }
            else
            {
                // The whole window lies within the remaining first-part time. Quantity is the
                // window divided by the unit run time, scaled by tmpUnitQua. Example: 3000 ms
                // window, 1000 ms unit run time and tmpUnitQua 2 give 6.
                if (TotalMilliSeconds <= remaing)
                {
                    if (UnitQuantityRunTimeAsMilliSecond > 0 && tmpUnitQua > 0)
                        Quantity = TotalMilliSeconds / UnitQuantityRunTimeAsMilliSecond * tmpUnitQua;
                    else
                        Quantity = 0;
                }
                else
                {
                    // The first `remaing` ms are counted at the unit run time and the rest at the
                    // cycle time with pQuantity - 1. Example: remaing 2000, unit 1000, window
                    // 10000, pQuantity 3 and cycle 4000 give 2 + 8000*2/4000 = 6. When pQuantity
                    // is 1 the second term is zero.
                    if (UnitQuantityRunTimeAsMilliSecond > 0 && CycleTimeTimeAsMilliSecond > 0)
                        Quantity = (remaing / UnitQuantityRunTimeAsMilliSecond) + ((TotalMilliSeconds - remaing) * (pQuantity - 1) / CycleTimeTimeAsMilliSecond);
                    else
                        Quantity = 0;
                }
            }
        }
    }
}
