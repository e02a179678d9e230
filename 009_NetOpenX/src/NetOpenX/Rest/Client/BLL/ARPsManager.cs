using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.NetOpenX;
using NetOpenX.Rest.Client.Model.Custom;

namespace NetOpenX.Rest.Client.BLL
{
    /// <summary>
    /// Keeps this manager hidden from COM clients even if the assembly is COM-visible.
    /// </summary>
    [ComVisible(false)]
    public class ARPsManager : BaseManager
    {
        /// <summary>
        /// Every route in this class is built from this relative prefix plus a trailing slash,
        /// except Describe.
        /// </summary>
        public const string BASEURL = "ARPs";

        public ARPsManager(oAuth2 oAuth2Data) : base(oAuth2Data)
        {
        }

        /// <summary>
        /// Result object'in describe bilgilerini geriye döndürür.
        /// </summary>
        /// <returns>API Request result String</returns>
        public string Describe()
        {
            // This route is written out rather than built from BASEURL, so renaming BASEURL does
            // not move it.
            return this.baseDescription("ARPs/describe/");
        }

        /// <summary>
        /// Belirtilen filtreye göre, cari kartların listesini ilgili select object listesi ile birlikte geriye döndürür.
        /// </summary>
        /// <param name="filter">Filter Params</param>
        /// <returns>TSelectData type json result</returns>
        public TSelectData<ARPs> GetInternal(SelectFilter filter = null)
        {
            return this.baseGetInternal<TSelectData<ARPs>>(BASEURL + "/", filter);
        }

        /// <summary>
        /// Runs the synchronous call on a thread-pool thread. Exceptions from the call surface at
        /// the await, and the request cannot be cancelled once started. The other Async methods
        /// follow the same pattern.
        /// </summary>
        public async Task<TSelectData<ARPs>> GetInternalAsync(SelectFilter filter = null)
        {
            TSelectData<ARPs> result = new TSelectData<ARPs>();
            await Task.Run(() =>
            {
                result = GetInternal(filter);
            });
            return result;
        }

        public TResult<ARPs> GetInternalById(string id)
        {
            // The id goes into the path as given, without escaping, so it must already be
            // path-safe. A null id formats as empty and gives "ARPs//".
            return this.baseGetInternal<TResult<ARPs>>(BASEURL + string.Format("/{0}/", id));
        }

        public async Task<TResult<ARPs>> GetInternalByIdAsync(string id)
        {
            TResult<ARPs> result = new TResult<ARPs>();
            await Task.Run(() =>
            {
                result = GetInternalById(id);
            });
            return result;
        }

        /// <summary>
        /// Verilen cari kartı kaydeder.
        /// </summary>
        /// <param name="restRecord">Cari kart</param>
        /// <returns>TResult type json result</returns>
        public TResult<ARPs> PostInternal(ARPs restRecord)
        {
            return this.basePostInternal<ARPs, TResult<ARPs>>(restRecord, BASEURL + "/");
        }

        public async Task<TResult<ARPs>> PostInternalAsync(ARPs restRecord)
        {
            TResult<ARPs> result = new TResult<ARPs>();
            await Task.Run(() =>
            {
                result = PostInternal(restRecord);
            });
            return result;
        }

        /// <summary>
        /// Belirtilen id'ye sahip cari kartı günceller.
        /// </summary>
        /// <param name="id">Cari kart id</param>
        /// <param name="restRecord">Cari kart</param>
        /// <returns>TResult type json result</returns>
        public TResult<ARPs> PutInternal(string id, ARPs restRecord)
        {
            return this.basePutInternal<ARPs, TResult<ARPs>>(restRecord, BASEURL + string.Format("/{0}/", id));
        }

        public async Task<TResult<ARPs>> PutInternalAsync(string id, ARPs restRecord)
        {
            TResult<ARPs> result = new TResult<ARPs>();
            await Task.Run(() =>
            {
                result = PutInternal(id, restRecord);
            });
            return result;
        }

        /// <summary>
        /// Belirtilen id'ye sahip cari kartı siler.
        /// </summary>
        /// <param name="id">Cari kart id</param>
        /// <returns>TResult type json result</returns>
        public TResult<string> DeleteInternalById(string id)
        {
            return this.baseDeleteInternal<TResult<String>>(BASEURL + string.Format("/{0}/", id));
        }

        public async Task<TResult<string>> DeleteInternalByIdAsync(string id)
        {
            TResult<string> result = new TResult<string>();
            await Task.Run(() =>
            {
                result = DeleteInternalById(id);
            });
            return result;
        }

        /// <summary>
        /// Belirtilen Cari Kartı, ilgili müşteri riski hesaplamasını yapar
        /// </summary>
        /// <param name="restRecord">Müşteri Risk Wrapper parametre</param>
        /// <returns>API Request date json result</returns>
        public TResult<double> CustomerRisk(ARPsRiskParam restRecord)
        {
            // Risk is sent as a POST with an ARPsRiskParam body, and the result is a single
            // double. The extra false argument is the only place in this class that departs from
            // the base call's default.
            return this.basePostInternal<ARPsRiskParam, TResult<double>>(restRecord, BASEURL + @"/Risk/",false);
        }

        public async Task<TResult<double>> CustomerRiskAsync(ARPsRiskParam restRecord)
        {
            TResult<double> result = new TResult<double>();
            await Task.Run(() =>
            {
                result = CustomerRisk(restRecord);
            });
            return result;
        }

        /// <summary>
        /// Belirtilen filtreye göre, cari kartların prim bilgilerini liste olarak döndürür.
        /// </summary>
        /// <param name="filter">Filtre Param</param>
        /// <returns>TSelectData type json result</returns>
        public TSelectData<ARPsPrimInfo> CustomCustomerMainInfo(SelectFilter filter = null)
        {
            // This reads the PrimInfo sub-route, so the rows are ARPsPrimInfo, not ARPs. A null
            // filter is passed on unchanged.
            return this.baseGetInternal<TSelectData<ARPsPrimInfo>>(BASEURL + @"/PrimInfo/", filter);
        }

        public async Task<TSelectData<ARPsPrimInfo>> CustomCustomerMainInfoAsync(SelectFilter filter = null)
        {
            TSelectData<ARPsPrimInfo> result = new TSelectData<ARPsPrimInfo>();
            await Task.Run(() =>
            {
                result = CustomCustomerMainInfo(filter);
            });
            return result;
        }
    }
}
