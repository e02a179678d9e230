using System;
using System.Linq;
using Dorlevel.Schedule;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    /// <summary>
    /// Wraps a candidate job that can cover a prerequisite. It keeps the algorithm's Job wrapper
    /// for faster lookups.
    /// </summary>
    public class CandidateJob
    {
        public ICandidateJob CandidateJobItem;
        public Job Job { get; set; } //sorgu hizlandirmak icin direkt job sinifini tutuyoruz.
        public double UsableQuantity;

        public CandidateJob(ICandidateJob pCandidateJobItem, Job pJobItem)
        {
            this.CandidateJobItem = pCandidateJobItem;
            // An existing wrapper is reused when one is given. Otherwise a new Job is built, which
            // runs the full operation-list preparation and can throw BaseAlgorithmException.
            if (pJobItem != null)
                Job = pJobItem;
            else
                Job = new Job(pCandidateJobItem.Job);
            // The usable quantity is copied once here. Later changes on the candidate item are not
            // reflected.
            this.UsableQuantity = pCandidateJobItem.UsableQuantity;
        }
    }

    /// <summary>
    /// Ön ihtiyacı karşılanan stoklar
    /// </summary>
    public class CandidateUsageClass
    {
        /// <summary>
        /// Kullanılan varyantın orjinal(zaman kaydırma yapılmadan önceki) start date'i.
        /// </summary>
        private DateTime fStartDateOrg;

        /// <summary>
        /// Kullanılan varyantın orjinal(zaman kaydırma yapılmadan önceki) End date'i.
        /// </summary>
        private DateTime fEndDateOrg;

        /// <summary>
        /// The shift applied on top of the original dates. StartDate and EndDate add it, while the
        /// "Org" dates stay unshifted.
        /// </summary>
        private double fMoveTimeAsMilliseconds;
        #region Aday isimizin referansı
        public IJob CandidateJob;
        /// <summary>
        /// CandidateJob:Nesnesinin ilgili operasyon (getproddefid ve operasyon kodu ile )
        /// </summary>
        public IOperation CandidateJobOperation;
        #endregion
        #region Mevcut stok için stok referansı
        public IProduct UsedProduct;
        #endregion

        public double Quantity;
        public double UsedQuantity;

        /// <summary>
        /// Ön ihtiyacı karşılayan aday bir iş mi?, Mevcut stok mu?, dokuman mı?
        /// </summary>
        public TCandidateType CandidateType;

        /// <summary>
        /// Mevcut stok kullanılıyor mu?
        /// </summary>
        public bool ReservedInventoryUsage;
        /// <summary>
        /// ön ihtiyacı karşılayacak aday kullanıldı mı?
        /// </summary>
        public bool Used;

        /// <summary>
        /// Varyantın kullanımı sonrasında start date'i.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // Example: StartDateOrg 08:00 with a move of 1,800,000 ms reads as 08:30. The
                // setter writes the unshifted date, so a value read and then written back gets
                // shifted twice.
                return fStartDateOrg.AddMilliseconds(this.fMoveTimeAsMilliseconds);
            }
            set
            {
                fStartDateOrg = value;
            }
        }
        /// <summary>
        /// Varyantın kullanımı sonrasında End date'i.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return EndDateOrg.AddMilliseconds(this.fMoveTimeAsMilliseconds);
            }
            set
            {
                // Setting EndDate stores the original date, not the shifted one.
                fEndDateOrg = value;
            }
        }
        /// <summary>
        /// Varyantın kullanılmadan önceki (tampondan 2. tampona geçişi olmadan) orjinal start date'i.
        /// </summary>
        public DateTime StartDateOrg
        {
            get
            {
                return fStartDateOrg;
            }
            set
            {
                fStartDateOrg = value;
            }
        }
        /// <summary>
        /// Varyantın kullanılmadan önceki (tampondan 2. tampona geçişi olmadan) orjinal end date'i.
        /// </summary>
        public DateTime EndDateOrg
        {
            get
            {
                return fEndDateOrg;
            }
            set
            {
                fEndDateOrg = value;
            }
        }
        public double RemainingQuantity
        {
            get
            {
                // Clamped at zero, so over-consumption never gives a negative remainder.
                return Math.Max(Quantity - UsedQuantity, 0);
            }

        }
        public string MachineCode { get; set; }
        public IMachine Machine;
        public double UsingProcessorCount;

        /// <summary>
        /// Job'dan karsilaniyorsa, CandidateJob field'i kullanilacak.
        /// </summary>
        /// <param name="pCandidateJob"></param>
        /// <param name="pMachineCode"></param>
        public CandidateUsageClass(IJob pCandidateJob, IOperation pCandidateJobOperation, string pMachineCode, double pUsingProcessorCount)
        {
            fStartDateOrg = DateTime.MinValue;
            fEndDateOrg = DateTime.MinValue;

            CandidateJobOperation = pCandidateJobOperation;
            this.CandidateJob = pCandidateJob;
            CandidateType = TCandidateType.ctJob;
            ReservedInventoryUsage = false;
            Used = false;
            UsedQuantity = 0;
            MachineCode = pMachineCode;
            UsingProcessorCount = pUsingProcessorCount;

            fMoveTimeAsMilliseconds = 0;

            // Only job candidates resolve a Machine. For stock and document candidates it stays
            // null.
            this.Machine = Utils.GetOperationMachine(CandidateJobOperation, pMachineCode);
        }

        /// <summary>
        /// Stok varyantı karşılanıyorsa, UsedProduct field'i kullanılacak..
        /// </summary>
        /// <param name="pUsedProduct"></param>
        public CandidateUsageClass(IProduct pUsedProduct)
        {
            fStartDateOrg = DateTime.MinValue;
            fEndDateOrg = DateTime.MinValue;

            this.UsedProduct = pUsedProduct;
            CandidateType = TCandidateType.ctInventoryOnHand;
            Used = false;
            UsedQuantity = 0;
            MachineCode = "";
            UsingProcessorCount = 1;

            fMoveTimeAsMilliseconds = 0;
        }

        /// <summary>
        /// Dokuman varyantı karşılanıyorsa, CandidateDocument field'i kullanılacak..
        /// </summary>
        /// <param name="CanDocItem"></param>
     
        public CandidateUsageClass(ICandidateDocument CanDocItem)
        {
            fStartDateOrg = DateTime.MinValue;
            fEndDateOrg = DateTime.MinValue;

            this.CandidateDocument = CanDocItem;
            CandidateType = TCandidateType.ctDocument;
            Used = false;
            UsedQuantity = 0;
            MachineCode = "";
            UsingProcessorCount = 1;

            fMoveTimeAsMilliseconds = 0;
        }
        public ICandidateDocument CandidateDocument;

        #region Yardımcı Methodlar
        /// <summary>
        /// This replaces the shift rather than adding to it. Repeated calls do not accumulate.
        /// </summary>
        internal void UpdateMovingTime(double tmpMoveTime)
        {
            fMoveTimeAsMilliseconds = tmpMoveTime;
        }
        /// <summary>
        /// Copies usage state into a new instance built by the constructor for the candidate's
        /// type. For job candidates, Machine is looked up again rather than copied.
        /// </summary>
        public CandidateUsageClass Clone()
        {
            CandidateUsageClass loCandidateUsage = null;
            switch (CandidateType)
            {
                case TCandidateType.ctJob:
                    loCandidateUsage = new CandidateUsageClass(this.CandidateJob, CandidateJobOperation, this.MachineCode, this.UsingProcessorCount);
                    break;
                case TCandidateType.ctInventoryOnHand:
                    loCandidateUsage = new CandidateUsageClass(this.UsedProduct);
                    break;
                case TCandidateType.ctDocument:
                    loCandidateUsage = new CandidateUsageClass(this.CandidateDocument);
                    break;
                // Any unrecognised candidate type is cloned as a job candidate.
                default:
                    loCandidateUsage = new CandidateUsageClass(this.CandidateJob, CandidateJobOperation, this.MachineCode, this.UsingProcessorCount);
                    break;
            }
            loCandidateUsage.StartDateOrg = this.StartDateOrg;
            loCandidateUsage.EndDateOrg = this.EndDateOrg;
            // The shift is restored after the original dates, so the clone reports the same
            // shifted StartDate and EndDate.
            loCandidateUsage.UpdateMovingTime(this.fMoveTimeAsMilliseconds);
            loCandidateUsage.Quantity = this.Quantity;
            loCandidateUsage.UsedQuantity = this.UsedQuantity;
            loCandidateUsage.ReservedInventoryUsage = this.ReservedInventoryUsage;
            loCandidateUsage.Used = this.Used;
            loCandidateUsage.UsingProcessorCount = this.UsingProcessorCount;
            return loCandidateUsage;
        }
        #endregion
    }
}
