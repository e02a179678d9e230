using System;
using System.Collections;
using System.Collections.Generic;
using ScheduleDataModel;
using System.Data;
using Dorlevel.Schedule;
using System.Linq;

namespace BaseAlgorithm
{
    /// <summary>
    /// Algorithm-side wrapper of an IJob with its operations and prerequisites. Its key everywhere
    /// is the production order number.
    /// </summary>
    public class Job
    {
        #region Public Members
        /// <summary>
        /// "Dorlevel.Schedule.ScheduleData" tipinden Job nesnesi.
        /// </summary>
        public IJob JobItem;

        /// <summary>
        /// İşin ürün nesnesi.
        /// </summary>
        public IProduct Product;

        /// <summary>
        /// Bir işe ait operasyonların listesidir.
        /// </summary>
        public List<Operation> OperationList;

        /// <summary>
        /// Ön ihtiyaç nesnelerinin listesidir.
        /// </summary>
        public List<PreRequirement> PreRequirementList;

        /// <summary>
        /// İşin üretim emri nesnesi.
        /// </summary>
        public IProductionOrder ProductionOrder;

        /// <summary>
        /// İşin üretim emri numarası.
        /// </summary>
        public string ProductionOrderNumber;

        public Job TopProductJob;
        #endregion

        #region Constructor
        /// <summary>
        /// Job nesnesi kurma işlemini yapan Constructor.
        /// </summary>
        /// <param name="pJob"></param>
        public Job(IJob pJob)
        {
            try
            {
                JobItem = pJob;
                Product = JobItem.Product;
                ProductionOrder = JobItem.ProductionOrder;
                // The number is captured once here. GetListKey and the global hash tables key on
                // ProductionOrder.Number.
                ProductionOrderNumber = ProductionOrder.Number;
                OperationList = new List<Operation>();
                PreRequirementList = new List<PreRequirement>();

                // Operations are built during construction, so a Job always has OperationList
                // filled or the constructor throws.
                prepareOperationList();
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as BaseAlgorithmException, tagged with the order
                // number when it is known by then.
                if (ProductionOrder != null)
                    throw new BaseAlgorithmException(ProductionOrder.Number + " işemri numaralı işe ait Job nesnesi oluşturma işleminde hata", "Job(IJob pJob)", ex);
                else
                    throw new BaseAlgorithmException("Job nesnesi oluşturma işleminde hata", "Job(IJob pJob)", ex);
            }
        }
        #endregion

        #region Job Maintenance Methods
        /// <summary>
        /// Constructor methodu tarafından çabrılan, 
        /// gelen "pJob" nesnesindeki "OperationList" nesnesinde bulunan          
        /// operasyonlar "BaseAlgorithm.Operation" nesnleri şekline dönüstürülerek,
        /// BaseAlgorithm.Job nesnesindeki "OperationList" propertysine eklenmektedir.
        /// </summary>
        private void prepareOperationList()
        {
            IOperationList lOperationList = JobItem.OperationList;//iÅŸ emrinin operasyon listesi.
            if (lOperationList != null)
            {
                int operationCount = lOperationList.OperationCount;//Ä±ÅŸ emrindeki operasyon sayÄ±sÄ±.
                for (int i = 0; i < operationCount; i++)//iÅŸ emrindeki operasyonlarÄ± geziyoruz.
                {
                    IOperation lOperation = lOperationList.GetOperation(i);//i. operasyon.
                    if (lOperationList != null)
                    {
                        // When the job's first listed operation is not the first step, the
                        // preceding operation is added in front. Planning then starts from that
                        // step's current state. This happens only once, at i == 0.
                        if (i == 0 && lOperation.JobIndex > 1)
                        {
                            IOperation lPrevOperation = lOperation.GetPrevOperation();
                            if (lPrevOperation != null)
                            {
                                OperationList.Add(new Operation(lPrevOperation));//her iÅŸin var olan Ã¶nceki operasyonu mevcut bilgiyle algoritmada Ã¶reniliyor.
                            }
                        }
                        OperationList.Add(new Operation(lOperation));
                    }
                    else//gerÃ§ekte meydana gelmeyecek hata mesajÄ± var.
                        throw new BaseAlgorithmException("OperationListInterface.GetOperation(" + i.ToString() + ") nesnesine erişilemiyor", "prepareOperationList()", new NullReferenceException("IOperation"));
                }
            }
            else
                throw new BaseAlgorithmException("JobItem.OperationList nesnesine erişilemiyor", "prepareOperationList()", new NullReferenceException("JobItem.OperationList"));
        }


        /// <summary>
        /// Planning ekranında sabitlenmiş işler icin operasayonları duzeltme
        /// </summary>
        internal void FixEditedJobOperations(Dictionary<IJob, List<KeyValuePair<IOperation, IEditedOperation>>> editedJobDic, DateTime minFixDatetime)
        {
            try
            {
                // The edited job is matched by production order number, and only the first match
                // is used.
                IJob editedJob = editedJobDic.Where(x => x.Key.ProductionOrder.Number == this.ProductionOrder.Number).Select(x => x.Key).FirstOrDefault(); //ayni productionordernumberli baska item olmayacagi icin ilk itemi aliyorum
                if (editedJob != null)
                {
                    List<KeyValuePair<IOperation, IEditedOperation>> operationList = editedJobDic[editedJob];
                    foreach (Operation operation in this.OperationList)
                    {
                        // Edited operations are matched to this job's operations by both operation
                        // code and JobIndex.
                        foreach (KeyValuePair<IOperation, IEditedOperation> item in operationList.Where(x => x.Key.Code == operation.OperationItem.Code && x.Key.JobIndex == operation.OperationItem.JobIndex).ToList())
                        {
                            if (item.Key != null)
                            {
                                IEditedOperation editedOperation = item.Value;

                                operation.isFixed = true;//sabitlenmis
                                operation.FixMachineCodeList.Add(editedOperation.MachineCode); //machinecode
                                // The pinned start is the later of minFixDatetime and the
                                // planner's time. Example: min 09:00 with a new start of 08:30
                                // gives 09:00, and a new start of 10:00 gives 10:00.
                                operation.FixMachineStartTime.Add(editedOperation.MachineCode, DateTime.Compare(minFixDatetime, editedOperation.NewStartTime) == 1 ? minFixDatetime : editedOperation.NewStartTime); //min zamanla sabit operasyonun baslangic zamaninda hangisi buyukse onu yaz
                                // The planner's own start is kept unclamped next to the clamped
                                // one.
                                operation.FixMachineOrginalStartTime.Add(editedOperation.MachineCode, editedOperation.NewStartTime); // yapilan operasyonun baslangıc zamani

                                IProdResourceUsageList prodResourceUsageList = editedOperation.ProdResourceUsageList;
                                int pruCount = prodResourceUsageList.ProdResourceUsageCount;
                                // A resource entry for the machine is added only when the edited
                                // operation uses resources. Readers must allow for a missing key.
                                if (pruCount > 0)
                                {
                                    List<ProdResourceClass> prodResourceItemList = new List<ProdResourceClass>();
                                    // The list is registered before it is filled. Because the
                                    // dictionary holds the same list, the items added below appear
                                    // under the key.
                                    operation.FixMachineProdResourceItemList.Add(editedOperation.MachineCode, prodResourceItemList); //prodresource
                                    for (int pi = 0; pi < pruCount; pi++)
                                    {
                                        IProdResourceUsage prodResourceUsage = prodResourceUsageList.GetProdResourceUsage(pi);
                                        if (prodResourceUsage != null)
                                        {
                                            IProdResource prodResource = prodResourceUsage.ProdResource;
                                            if (prodResource != null)
                                            {
                                                // Dictionary.Add above throws if the same machine
                                                // code is pinned twice for one operation. That
                                                // surfaces as the wrapped exception at the end.
                                                prodResourceItemList.Add(new ProdResourceClass(prodResource, prodResourceUsage.ProdResourceCount, 1, 1, prodResourceUsage.SetNo, false, editedJob.ProductionOrder.Number));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ProductionOrder != null)
                    throw new BaseAlgorithmException(ProductionOrder.Number + " işemri numaralı işe ait sabitlenmiş işlerin hazırlanmasında hata", "FixEditedJobOperations", ex);
                else
                    throw new BaseAlgorithmException("Sabitlenmiş işlerin hazırlanmasında hata", "FixEditedJobOperations", ex);
            }
        }

        /// <summary>
        /// Gelen "Dorlevel.Schedule.ScheduleData" tipindek Job nesnesindeki "PreRequirementList" properytsindeki
        /// ön ihtiyaçlar BaseAlgorithm.PreReauirement şekline dönüştürülerek BaseAlgorithm.Job nesnesindeki "PreRequirementList" propertsine 
        /// aktarılır. Daha sonra her ön ihtiyaç için aday iş varsa gelen "Dorlevel.Schedule.ScheduleData" tipindek Job nesnesindeki "PreRequirementList", aday iş varsa 
        /// bunlar BaseAlgoritm.Job nesnesindeki BaseAlgoritm.PreRequirement nesnesinin "CandidateJobList" propertysine eklenir.
        /// </summary>
        internal void PreparePreRequirementList(Dictionary<string, Job> JobList)
        {
            try
            {
                IPreRequirementList lPreRequirementList = this.JobItem.PreRequirementList;//iÅŸ emrinin tÃ¼m Ã¶n ihtiyaÃ§larÄ± bulunuyor.

                if (lPreRequirementList != null)
                {
                    for (int i = 0; i < lPreRequirementList.PreRequirementCount; i++)
                    {
                        IPreRequirement preq = lPreRequirementList.GetPreRequirement(i);//iÅŸ emrindeki i. Ã¶n ihtiyacÄ± alÄ±yorum.
                        if (preq != null)
                        {
                            PreRequirement lNewPreRequirement = new PreRequirement(this, preq);
                            PreRequirementList.Add(lNewPreRequirement); //tÃ¼m Ã¶n ihtiyaÃ§larÄ± Ã¶n ihtiyaÃ§ listesine ekliyor.

                            //Ã¶n ihtiyacÄ±n aday iÅŸlerini okuyoruz.
                            ICandidateJobList candidateList = preq.CandidateJobList;
                            if (candidateList != null)
                            {
                                for (int k = 0; k < candidateList.CandidateJobCount; k++)
                                {
                                    ICandidateJob candidateJob = candidateList.GetCandidateJob(k);//Ã¶n ihtiyaÃ§ iÃ§indeki k. aday iÅŸi okuyoruz.
                                    if (candidateJob != null)
                                    {
                                        Job tmpCandidateJobItem = null;
                                        // Reuses the wrapper already built for the candidate's
                                        // order so that a second Job is not constructed. JobList
                                        // should be fully populated before this runs.
                                        if (JobList.ContainsKey(candidateJob.Job.ProductionOrder.Number))
                                            tmpCandidateJobItem = JobList[candidateJob.Job.ProductionOrder.Number];

                                        //Işın her aday işi BaseAlgorithm.CandidateJob nesnesine dönüştürülüp,
                                        CandidateJob newCandidateJob = new CandidateJob(candidateJob, tmpCandidateJobItem);
                                        //yeni outout'un aday iş listesine ekleniyor.

                                        lNewPreRequirement.CandidateJobList.Add(newCandidateJob);
                                    }
                                }
                            }
                            else
                                throw new BaseAlgorithmException("preq.CandidateJobList nesnesine erişilemiyor", "PreparePreRequirementList");
                        }
                        else //çok değişik bir durumda görülebilir.
                            throw new BaseAlgorithmException("PreRequirementListInterface.GetPreRequirement(" + i.ToString() + ") nesnesine erişilemiyor", "PreparePreRequirementList");
                    }
                }
                else
                    throw new BaseAlgorithmException("JobItem.PreRequirementList nesnesine erişilemiyor", "PreparePreRequirementList", new NullReferenceException("JobItem.OperationList"));
            }
            catch (Exception ex)
            {
                // This also rewraps the BaseAlgorithmExceptions thrown above, so the original
                // reason sits in the inner exception.
                throw new BaseAlgorithmException(ProductionOrder.Number + " işemri numaralı işin ön ihtiyaç ve bu ön ihtiyacını karşılayacak aday işler listesi oluşturma işleminde hata", "PreparePreRequirementList", ex);
            }
        }

        /// <summary>
        /// Bu methodun içerisinde yapılan işlemler daha sonraki aşamalarda
        /// kullanılmaktad. Bu aşamada Algoritma class'ı tarafından her itemsele üzerinde işlemler
        /// yapıldıkdan sonra Dictonary'lere aday/ön ihtiyaç gibi scheduledata üzeirnden öğrendiğimiz bilgileri set ediyoruz
        /// </summary>
        internal void ArrangePreReqHashTables()
        {
            try
            {
                if (Utils.CompareValue(this.PreRequirementList.Count, 0, Utils.cnsCompareEpsilonValue) > 0) //ön ihtiyaçlar varsa  
                {
                    for (int k = 0; k < this.PreRequirementList.Count; k++)
                    {
                        PreRequirement tmpPreRequirement = this.PreRequirementList[k];
                        IPreRequirement tmpIntPreRequirement = tmpPreRequirement.PreRequirementItem;
                        IProduct tmpPreReqProduct = tmpIntPreRequirement.Product;

                        List<CandidateJob> CandidateJobList = tmpPreRequirement.CandidateJobList;
                        for (int n = 0; n < CandidateJobList.Count; n++)
                        {
                            IJob tmpCandidateJob = CandidateJobList[n].Job.JobItem;
                            // Preq ptodorderhash hashtable'in icinde kayit varmi
                            if (!Utility.preqProdOrderHash.ContainsKey(tmpCandidateJob.ProductionOrder.Number))
                            {// eger yoksa yeni bir hashtable ekle su aday isi temsil eden productionordernumarasi ile
                                Hashtable tmpHash = new Hashtable();
                                tmpHash.Add(this.ProductionOrder.Number, 0);
                                Utility.preqProdOrderHash.Add(tmpCandidateJob.ProductionOrder.Number, tmpHash);
                            }
                            else
                            {
                                Hashtable tmpHash = (Hashtable)Utility.preqProdOrderHash[tmpCandidateJob.ProductionOrder.Number];
                                if (!tmpHash.ContainsKey(this.ProductionOrder.Number))
                                {
                                    ((Hashtable)Utility.preqProdOrderHash[tmpCandidateJob.ProductionOrder.Number]).Add(this.ProductionOrder.Number, 0);
                                }
                            }


                        }

                        // Varsa anlamlı miktarda sipariş verilmesi beklenen, işemrindeki yarı-mamül/hammadde'nin
                        // daha sonra yaratılacak olan hammadde/yarı-mamul ihtiyaçlarında da kullanılabilmesi 
                        //icin fItemMakeOrderIDHash'e kaydedilmesi gerekiyor.
                        if (Utils.CompareValue(tmpIntPreRequirement.UsableMaxInventoryOnhandQuantity, 0, Utils.cnsCompareEpsilonValue) == 1)
                        {
                            if (!Utility.itemProdOrderHash.ContainsKey(Utils.GetListKey(tmpPreReqProduct)))
                            {
                                Hashtable tmpHash = new Hashtable();
                                tmpHash.Add(this.ProductionOrder.Number, 0);
                                Utility.itemProdOrderHash.Add(Utils.GetListKey(tmpPreReqProduct), tmpHash);
                            }
                            else
                            {
                                Hashtable tmpHash = (Hashtable)Utility.itemProdOrderHash[Utils.GetListKey(tmpPreReqProduct)];
                                if (!tmpHash.ContainsKey(this.ProductionOrder.Number))
                                {
                                    ((Hashtable)Utility.itemProdOrderHash[Utils.GetListKey(tmpPreReqProduct)]).Add(this.ProductionOrder.Number, 0);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Ön ihtiyaç listeleri hazırlama işleminde hata", "ArrangePreReqList", ex);
            }
        }
        #endregion

        /// <summary>
        /// The same key JobList uses in PreparePreRequirementList, so lookups there find this
        /// instance.
        /// </summary>
        public string GetListKey()
        {
            return ProductionOrder.Number;
        }
    }
}
