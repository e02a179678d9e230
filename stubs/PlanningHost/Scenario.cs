// Stand-in for the planning module's data source: the scenario file (JSON) a PlanningHost run reads in place of
// the module's database (work centres, machines and their calendars, production orders, resources, stock,
// documents, fixed operations, special parameters and the planner's option values).
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace PlanningHost
{
    public class Scenario
    {
        public string Name;
        public DateTime Start;
        public DateTime End;
        /// <summary>The planning module's version (the algorithm offers all setup-time policies above 9.0.16).</summary>
        public string HostVersion = "9.1.0";
        /// <summary>Planner option values by option name; options not named keep their defaults.</summary>
        public Dictionary<string, string> Options = new Dictionary<string, string>();
        public List<SpecialParameterData> SpecialParameters = new List<SpecialParameterData>();
        /// <summary>Shift calendars by name.</summary>
        public Dictionary<string, CalendarData> Calendars = new Dictionary<string, CalendarData>();
        public List<WorkCenterData> WorkCenters = new List<WorkCenterData>();
        public List<MachineData> Machines = new List<MachineData>();
        public List<ResourceData> Resources = new List<ResourceData>();
        public List<ProductData> Products = new List<ProductData>();
        public List<DocumentData> Documents = new List<DocumentData>();
        public List<OrderData> Orders = new List<OrderData>();
        /// <summary>Operations the planner fixed by hand.</summary>
        public List<EditedData> Edited = new List<EditedData>();

        public static Scenario Load(string path)
        {
            return JsonConvert.DeserializeObject<Scenario>(File.ReadAllText(path));
        }
    }

    public class SpecialParameterData
    {
        public string Group;
        public string Key;
        public string Value;
    }

    /// <summary>
    /// Shifts ("08:00-12:00") worked on the given weekdays (0 Sunday .. 6 Saturday); an empty Shifts list means
    /// round the clock.
    /// </summary>
    public class CalendarData
    {
        public List<int> Days = new List<int> { 1, 2, 3, 4, 5 };
        public List<string> Shifts = new List<string>();
    }

    public class WorkCenterData
    {
        public string Code;
        public bool FlowShop;
        public int FlowShopStartMachineCode;
    }

    public class MachineData
    {
        public string Code;
        public string Description;
        public string Type = "mtNormal";
        public string WorkCenter;
        public string Calendar;
        public bool InfinityCapacity;
        public double ProcessorCount = 1;
        /// <summary>Setup time, in minutes, when the product on the machine changes (attached to the job).</summary>
        public double SetupMinutes;
        /// <summary>The machine's own resource sets (used by the machine-resource policies).</summary>
        public List<ResourceSetData> ResourceSets = new List<ResourceSetData>();
    }

    public class ResourceData
    {
        public string Code;
        public string Name;
        public double Count = 1;
        public string Calendar;
        public bool ReservationForProdOrder;
    }

    public class ProductData
    {
        public string Code;
        public string ConfigCode = "";
        public string GroupCode = "";
        public double Stock;
    }

    /// <summary>A purchase or other document that brings Quantity of Product on DeliveryDate.</summary>
    public class DocumentData
    {
        public int Type = 1;
        public string Number;
        public string Product;
        public double Quantity;
        public DateTime DeliveryDate;
    }

    public class OrderData
    {
        public string Number;
        public string Product;
        public double Quantity;
        public DateTime DueDate;
        public int Priority;
        public string RefOrder = "";
        public List<OperationData> Operations = new List<OperationData>();
        public List<PreRequirementData> PreRequirements = new List<PreRequirementData>();
    }

    public class OperationData
    {
        public string Code;
        public string No;
        public List<OperationMachineData> Machines = new List<OperationMachineData>();
        /// <summary>The operation's resource sets (operation-resource policy).</summary>
        public List<ResourceSetData> ResourceSets = new List<ResourceSetData>();
    }

    /// <summary>An operation's machine: RunTime (in RunTimeUnit) makes ProductionQuantity pieces.</summary>
    public class OperationMachineData
    {
        public string Machine;
        public double RunTime;
        public string RunTimeUnit = "tuMinute";
        public double ProductionQuantity = 1;
        public int Priority = 1;
    }

    public class ResourceSetData
    {
        public int SetNo = 1;
        public int Priority = 1;
        public List<ResourcePairData> Pairs = new List<ResourcePairData>();
    }

    public class ResourcePairData
    {
        /// <summary>Resources any of which serves the pair.</summary>
        public List<string> Resources = new List<string>();
        public int Count = 1;
    }

    /// <summary>
    /// Material the order's first operation needs: UnitQuantity pieces of the order are made from one piece of
    /// the product, covered from stock, from the orders in FromOrders and from documents of the product.
    /// </summary>
    public class PreRequirementData
    {
        public string Product;
        public double UnitQuantity = 1;
        public List<string> FromOrders = new List<string>();
    }

    public class EditedData
    {
        public string Order;
        public string Operation;
        public string Machine;
        public DateTime Start;
    }
}
