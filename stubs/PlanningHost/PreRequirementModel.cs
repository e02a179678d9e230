// Stand-in for the planning module's material prerequisites (ScheduleDataModel.IPreRequirement and its lists,
// ICandidateJob, IDocument, ICandidateDocument): what an order needs, and the other orders, documents and stock
// that can cover it.
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;

namespace PlanningHost
{
    public class PreRequirement : IPreRequirement
    {
        public PreRequirement(Plant plant, PreRequirementList owner, PreRequirementData data)
        {
            PreRequirementList = owner;
            Product = plant.Products[data.Product];
            UnitPreRequirementQuantity = data.UnitQuantity;
            var candidates = new CandidateJobList();
            foreach (var number in data.FromOrders)
            {
                var candidate = plant.Jobs.First(j => j.Data.Number == number);
                candidates.Items.Add(new CandidateJob { Job = candidate, UsableQuantity = candidate.Data.Quantity });
                ((ParentsPreRequirementList)candidate.ParentsPreRequirementList).Items.Add(this);
            }
            CandidateJobList = candidates;
            var documents = new CandidateDocumentList();
            foreach (var d in plant.Documents.Where(x => x.Data.Product == data.Product))
            {
                documents.Items.Add(new CandidateDocument { Document = d });
                d.Parents.Items.Add(this);
            }
            CandidateDocList = documents;
        }

        public ICandidateJobList CandidateJobList { get; }
        public IProduct Product { get; set; }
        /// <summary>Pieces of the order made from one piece of the product.</summary>
        public double UnitPreRequirementQuantity { get; }

        /// <summary>
        /// All of the product's stock may be used.
        /// </summary>
        public double UsableMaxInventoryOnhandQuantity
        {
            get { return ((InventoryOnhandInfo)Product.InventoryOnhandInfo).Free; }
        }

        public ICandidateDocumentList CandidateDocList { get; }
        /// <summary>The list the prerequisite is in, which names the job that needs it.</summary>
        public IPreRequirementList PreRequirementList { get; }
    }

    public class PreRequirementList : IPreRequirementList
    {
        public readonly List<PreRequirement> Items = new List<PreRequirement>();

        public PreRequirementList(IJob job)
        {
            Job = job;
        }

        public int PreRequirementCount { get { return Items.Count; } }

        public IPreRequirement GetPreRequirement(int index)
        {
            return Items[index];
        }

        public IJob Job { get; }
    }

    /// <summary>
    /// The prerequisites that a job's output or a document can cover.
    /// </summary>
    public class ParentsPreRequirementList : IParentsPreRequirementList
    {
        public readonly List<PreRequirement> Items = new List<PreRequirement>();

        public int ParentsPreRequirementCount { get { return Items.Count; } }

        public IPreRequirement GetParentsPreRequirement(int index)
        {
            return Items[index];
        }
    }

    public class CandidateJob : ICandidateJob
    {
        public IJob Job { get; set; }
        public double UsableQuantity { get; set; }
    }

    public class CandidateJobList : ICandidateJobList
    {
        public readonly List<CandidateJob> Items = new List<CandidateJob>();

        public int CandidateJobCount { get { return Items.Count; } }

        public ICandidateJob GetCandidateJob(int index)
        {
            return Items[index];
        }
    }

    public class Document : IDocument
    {
        public readonly DocumentData Data;
        public readonly ParentsPreRequirementList Parents = new ParentsPreRequirementList();

        public Document(DocumentData data)
        {
            Data = data;
            DocumentQuantity = data.Quantity;
        }

        public int DocumentType { get { return Data.Type; } }
        public string DocNumber { get { return Data.Number; } }
        public int DocCont { get { return 1; } }
        /// <summary>What is left of the document.</summary>
        public double DocumentQuantity { get; set; }
        public IParentsPreRequirementList ParentsPreRequirementList { get { return Parents; } }
        public System.DateTime DeliveryDate { get { return Data.DeliveryDate; } }
    }

    public class CandidateDocument : ICandidateDocument
    {
        public IDocument Document { get; set; }
    }

    public class CandidateDocumentList : ICandidateDocumentList
    {
        public readonly List<CandidateDocument> Items = new List<CandidateDocument>();

        public int CandidateDocumentCount { get { return Items.Count; } }

        public ICandidateDocument GetCandidateDocument(int index)
        {
            return Items[index];
        }
    }
}
