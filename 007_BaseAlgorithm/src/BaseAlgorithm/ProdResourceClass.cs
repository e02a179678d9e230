/*
 * Represents one resource requirement of a pairing: units needed, lifetime use per unit, priority,
 * set number and whether it is needed only for setup. Setting the required count rebuilds
 * AvailableTimeList from the resource for that count under the production order, so the list
 * matches the current count. The original count is kept so that a reset can return to it.
 */
using Dorlevel.Schedule;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    public class ProdResourceClass
    {
        private IProdResource fProdResource;
        public ProdResourceReservationAvailablity ProdResourceReservationAvailablity { get; internal set; }
        private string fProdOrderNumber;
        public int Priority;
        public int SetNo;
        private double fRequiredProdResourceCount;
        public double RequiredProdResourceCount
        {
            get { return fRequiredProdResourceCount; }
        }
        public double OrgRequiredProdResourceCount;
        public double LifetimeConsumption;
        public bool JustForSetupTime;
        public IProductionResourceInfo ProductionResourceInfo;
        /// <summary>
        /// The setter copies the code and info from the resource. The constructor assigns it before
        /// setting the count, because building the time list reads ProdResource and the order
        /// number.
        /// </summary>
        public IProdResource ProdResource
        {
            get { return fProdResource; }
            set
            {
                fProdResource = value;
                ProdResourceCode = fProdResource.Code;
                ProductionResourceInfo = fProdResource.ProductionResourceInfo;
            }
        }
        private TProdResourceType fProdResourceType;
        private bool fProdResourceTypeFound;

        /// <summary>
        /// The type is read from ProductionResourceInfo on first access and cached, so later
        /// changes to the info are not seen.
        /// </summary>
        public TProdResourceType ProdResourceType
        {
            get {
            if (!fProdResourceTypeFound)
            {
                fProdResourceTypeFound = true;
                fProdResourceType = ProductionResourceInfo.ProdResourceType;
                return fProdResourceType;
            }
            else
            {
                return fProdResourceType;
            }
            }
        }
        public string ProdResourceCode;
        public IAvailableTimeList AvailableTimeList;
        public MinimumStartTime MinStartTime { get; internal set; }
        public ProdResourceClass(
            IProdResource pProdResource,
            double pRequiredProdResourceCount,
            double pLifetimeConsumption,
            int pPriority,
            int pSetNo,
            bool pJustForSetupTime,
            string pProdOrderNumber)
        {
            fProdOrderNumber = pProdOrderNumber;
            ProdResource = pProdResource;
            SetRequiredProdResourceCount(pRequiredProdResourceCount);
            LifetimeConsumption = pLifetimeConsumption;
            JustForSetupTime = pJustForSetupTime;
            Priority = pPriority;
            SetNo = pSetNo;
            MinStartTime = new MinimumStartTime();
        }
        /// <summary>
        /// Passing false for pUpdateOrginal makes a temporary change: after setting 1 over an
        /// original of 2, ResetRequiredProdResourceCount returns to 2.
        /// </summary>
        public void SetRequiredProdResourceCount(double pRequiredProdResourceCount, bool pUpdateOrginal = true)
        {
            fRequiredProdResourceCount = pRequiredProdResourceCount;
            if (pUpdateOrginal)
                OrgRequiredProdResourceCount = pRequiredProdResourceCount;

            AvailableTimeList = GetAvailabletimesForQuantity();
        }
        /// <summary>
        /// The reset also rebuilds AvailableTimeList, so the list matches the original count.
        /// </summary>
        public void ResetRequiredProdResourceCount()
        {
            fRequiredProdResourceCount = OrgRequiredProdResourceCount;
            AvailableTimeList = GetAvailabletimesForQuantity();
        }

        private IAvailableTimeList GetAvailabletimesForQuantity()
        {
            try
            {
                // The time list is built for the current required count under this requirement's
                // production order.
                return ProdResource.AvailableTimesForQuantityWithProdOrderNumber(RequiredProdResourceCount, fProdOrderNumber);
            }
            catch (System.Exception ex)
            {
                throw new BaseAlgorithmException(ProductionResourceInfo.Name + " kaynağının uygun zaman listesinin oluşturulmasında hata",
                                                "IntersectAvailableTimeOfMachineAndProdResources", ex);
            }
        }
    }
}
