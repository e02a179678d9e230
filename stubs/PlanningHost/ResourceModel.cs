// Stand-in for the planning module's production resources (ScheduleDataModel.IProdResource, IProductionResourceInfo,
// the resource sets, pairs and usages): a resource has a count of pieces; the pieces that saved schedule infos and
// reservations hold are not free for other orders.
using System;
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;

namespace PlanningHost
{
    public class ProductionResourceInfo : IProductionResourceInfo
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public double AvailableProductionResourceCount { get; set; }
        public IProdResourceProductSetList ProdResourceProductSetList { get; } = new ProdResourceProductSetList();
        /// <summary>The scenarios' resources do not wear out.</summary>
        public bool HasLifetime { get; set; }
        public DateTime ExpirationDate { get; set; } = DateTime.MaxValue;
        public double TotalLifeTime { get; set; }
        public bool Maintainable { get; set; }
        public int MaxMaintenanceCount { get; set; }
        public TProdResourceType ProdResourceType { get; set; }
        public DateTime UseExpirationDate { get; set; } = DateTime.MaxValue;
    }

    /// <summary>
    /// A resource's products (resources tied to products); none in the scenarios.
    /// </summary>
    public class ProdResourceProductSetList : IProdResourceProductSetList
    {
        public int ProdResourceProductSetCount { get { return 0; } }

        public IProdResourceProductSet GetProdResourceProductSet(int index)
        {
            throw new ArgumentOutOfRangeException(nameof(index));
        }
    }

    public class ProdResource : IProdResource
    {
        private readonly Plant plant;
        public readonly ResourceData Data;
        private readonly ProductionResourceInfo info;
        private readonly List<Busy> orderReservations = new List<Busy>();
        private readonly Dictionary<string, Busy> operationReservations = new Dictionary<string, Busy>();
        private readonly List<DateTime> maintenancePlans = new List<DateTime>();
        private List<AvailableTime> calendar;

        public ProdResource(Plant plant, ResourceData data)
        {
            this.plant = plant;
            Data = data;
            info = new ProductionResourceInfo { Code = data.Code, Name = data.Name ?? data.Code, AvailableProductionResourceCount = data.Count };
        }

        public IProductionResourceInfo ProductionResourceInfo { get { return info; } }
        public string Code { get { return Data.Code; } }
        public bool ReservationForProdOrder { get { return Data.ReservationForProdOrder; } }
        public int MaintenancePlanCount { get { return maintenancePlans.Count; } }

        private List<AvailableTime> Calendar()
        {
            if (calendar == null)
            {
                CalendarData c = null;
                if (Data.Calendar != null)
                    plant.Scenario.Calendars.TryGetValue(Data.Calendar, out c);
                calendar = PlanningHost.Calendar.Windows(c, plant.Scenario.Start, plant.Horizon, Data.Count);
            }
            return calendar;
        }

        /// <summary>
        /// The pieces held by saved schedule infos and by reservations of orders other than the given one.
        /// </summary>
        private List<Busy> Held(string prodOrderNumber)
        {
            var busy = new List<Busy>();
            foreach (var jsi in plant.SavedScheduleInfos)
                foreach (var usage in ((ProdResourceUsageList)jsi.ProdResourceUsageList).Items.Where(u => u.ProdResource.Code == Data.Code))
                    busy.Add(new Busy { Start = jsi.StartDate, End = jsi.EndDate, Amount = usage.ProdResourceCount, ProdOrderNumber = jsi.Operation.Job.Data.Number });
            busy.AddRange(orderReservations.Concat(operationReservations.Values).Where(r => string.IsNullOrEmpty(prodOrderNumber) || r.ProdOrderNumber != prodOrderNumber));
            return busy;
        }

        /// <summary>
        /// The fewest pieces free at any moment between the dates.
        /// </summary>
        public double HowManyAvailableBetween(DateTime StartDate, DateTime EndDate, string ProdOrderNumber)
        {
            var busy = Held(ProdOrderNumber).Where(b => b.Start < EndDate && b.End > StartDate).ToList();
            var points = new List<DateTime> { StartDate };
            points.AddRange(busy.Select(b => b.Start).Where(t => t > StartDate && t < EndDate));
            return points.Min(t => Data.Count - busy.Where(b => b.Start <= t && b.End > t).Sum(b => b.Amount));
        }

        public double RemainingLifetime()
        {
            return info.HasLifetime ? info.TotalLifeTime : double.MaxValue;
        }

        /// <summary>
        /// A maintenance of the resource starting at the date; it is usable again right away.
        /// </summary>
        public DateTime AddMaintenancePlan(DateTime StartDate)
        {
            maintenancePlans.Add(StartDate);
            return StartDate;
        }

        public void ReserveForProdOrder(string pProdOrderNumber, DateTime pStartDate, double pQuantity)
        {
            orderReservations.Add(new Busy { Start = pStartDate, End = plant.Horizon, Amount = pQuantity, ProdOrderNumber = pProdOrderNumber });
        }

        public void CancelReservationForProdOrder(string pProdOrderNumber)
        {
            orderReservations.RemoveAll(r => r.ProdOrderNumber == pProdOrderNumber);
        }

        /// <summary>
        /// The times at least the given number of pieces are free for the order.
        /// </summary>
        public IAvailableTimeList AvailableTimesForQuantityWithProdOrderNumber(double Quantity, string ProdOrderNumber)
        {
            return new AvailableTimeList(() => PlanningHost.Calendar.Subtract(Calendar(), Held(ProdOrderNumber), Quantity), Calendar);
        }

        public void ReserveForOperation(string pProdOrderNumber, string pOperationNo, string pOperationCode, DateTime pStartTime, DateTime pEndTime, double pQuantity)
        {
            operationReservations[pProdOrderNumber + "#" + pOperationNo + "#" + pOperationCode] = new Busy { Start = pStartTime, End = pEndTime, Amount = pQuantity, ProdOrderNumber = pProdOrderNumber };
        }

        public void CancelReservationForOperation(string pProdOrderNumber, string pOperationNo, string pOperationCode)
        {
            operationReservations.Remove(pProdOrderNumber + "#" + pOperationNo + "#" + pOperationCode);
        }
    }

    public class ProdResourceList : IProdResourceList
    {
        public readonly List<ProdResource> Items = new List<ProdResource>();

        public int ProdResourceCount { get { return Items.Count; } }

        public IProdResource GetProdResource(int index)
        {
            return Items[index];
        }
    }

    /// <summary>
    /// Count pieces of any of the listed resources.
    /// </summary>
    public class ProdResourcePair : IProdResourcePair
    {
        public int RequiredProdResourceCount { get; set; }
        public IProdResourceList ProdResourceList { get; set; }
        public double LifetimeConsumption { get; set; }
        public bool JustForSetupTime { get; set; }
    }

    public class ProdResourcePairList : IProdResourcePairList
    {
        public readonly List<ProdResourcePair> Items = new List<ProdResourcePair>();

        public int ProdResourcePairCount { get { return Items.Count; } }

        public IProdResourcePair GetProdResourcePair(int index)
        {
            return Items[index];
        }
    }

    public class ProdResourceSet : IProdResourceSet
    {
        public int SetPriorityNumber { get; set; }
        public IProdResourcePairList ProdResourcePairList { get; set; }
        public int SetNo { get; set; }
    }

    public class ProdResourceSetList : IProdResourceSetList
    {
        public readonly List<ProdResourceSet> Items = new List<ProdResourceSet>();

        public ProdResourceSetList(Plant plant, IEnumerable<ResourceSetData> sets)
        {
            foreach (var s in sets)
            {
                var pairs = new ProdResourcePairList();
                foreach (var p in s.Pairs)
                {
                    var resources = new ProdResourceList();
                    resources.Items.AddRange(p.Resources.Select(r => plant.Resources[r]));
                    pairs.Items.Add(new ProdResourcePair { RequiredProdResourceCount = p.Count, ProdResourceList = resources });
                }
                Items.Add(new ProdResourceSet { SetNo = s.SetNo, SetPriorityNumber = s.Priority, ProdResourcePairList = pairs });
            }
        }

        public int ProdResourceSetCount { get { return Items.Count; } }

        public IProdResourceSet GetProdResourceSet(int index)
        {
            return Items[index];
        }
    }

    public class ProdResourceUsage : IProdResourceUsage
    {
        public ProdResourceUsage(IProdResource resource, double count, int setNo)
        {
            ProdResource = resource;
            ProdResourceCount = count;
            SetNo = setNo;
        }

        public IProdResource ProdResource { get; }
        public double ProdResourceCount { get; set; }
        public int SetNo { get; set; }
        public double LifetimeConsumption;
    }

    public class ProdResourceUsageList : IProdResourceUsageList
    {
        public readonly List<ProdResourceUsage> Items = new List<ProdResourceUsage>();

        public int ProdResourceUsageCount { get { return Items.Count; } }

        public IProdResourceUsage GetProdResourceUsage(int index)
        {
            return Items[index];
        }
    }
}
