/*
 * Wraps the StatementsHeader REST endpoints (list, by id, by parameter, create, update and delete)
 * on top of the request helpers inherited from BaseManager. Each synchronous method builds the
 * resource path, calls a base helper, and, when the reply carries a StatementsHeader, passes it
 * through FormatDates so every assigned line-item Tarih keeps only its calendar day. Each Async
 * method runs its synchronous partner on the thread pool and returns that partner's result. The
 * delete calls return a string payload, so no date normalisation happens on that path.
 */
namespace NetOpenX.Rest.Client.BLL
{
    using NetOpenX.Rest.Client.Helper;
    using NetOpenX.Rest.Client.Model;
    using NetOpenX.Rest.Client.Model.Custom;
    using NetOpenX.Rest.Client.Model.NetOpenX;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;

    /// <summary>
    /// Hidden from COM, unlike any COM-visible types in the library.
    /// </summary>
    [ComVisible(false)]
    public class StatementsHeaderManager : BaseManager
    {
        public const string BASEURL = "StatementsHeader";

        /// <summary>
        /// Only hands the oAuth2 data to BaseManager; this class keeps no state of its own.
        /// </summary>
        public StatementsHeaderManager(oAuth2 oAuth2Data)
            : base(oAuth2Data)
        {
        }

        #region [GET]
        /// <remarks>
        ///GET StatementsHeader/
        /// </remarks>
        public TSelectData<StatementsHeader> GetInternal(SelectFilter filter = null)
        {

            // Filtering and paging are left to the SelectFilter given to the base helper; the loop
            // below then normalises the dates of every returned header.
            var result = this.baseGetInternal<TSelectData<StatementsHeader>>("StatementsHeader/", filter);
            foreach (var item in result.Data)
                FormatDates(item);
            return result;
        }

        /// <remarks>
        ///GET StatementsHeader/
        /// </remarks>
        public async Task<TSelectData<StatementsHeader>> GetInternalAsync(SelectFilter filter = null)
        {
            TSelectData<StatementsHeader> result = new TSelectData<StatementsHeader>();
            // Runs the blocking call on a pool thread; an exception thrown there comes back out of
            // the await, and the empty result built above is then never returned.
            await Task.Run(() => { result = GetInternal(filter); });
            return result;
        }

        /// <remarks>
        ///GET StatementsHeader/{id}/
        /// </remarks>
        public TResult<StatementsHeader> GetInternalById(string id)
        {
            // The id is placed in the path as given, with no encoding.
            var result = this.baseGetInternal<TResult<StatementsHeader>>(string.Format("StatementsHeader/{0}/", id), null);
            FormatDates(result.Data);
            return result;
        }

        /// <remarks>
        ///GET StatementsHeader/{id}/
        /// </remarks>
        public async Task<TResult<StatementsHeader>> GetInternalByIdAsync(string id)
        {
            TResult<StatementsHeader> result = new TResult<StatementsHeader>();
            await Task.Run(() => { result = GetInternalById(id); });
            return result;
        }

        /// <remarks>
        ///Base URL -> /details/
        /// </remarks>
        public TResult<StatementsHeader> GetInternalByParam(StatementsHeaderParam restParam)
        {
            // The lookup by parameter is sent as a POST to the details route, passing false as the
            // helper's flag, where create and delete-by-param pass true.
            var result = this.basePostInternal<StatementsHeaderParam, TResult<StatementsHeader>>(restParam, "StatementsHeader/details/", false);
            FormatDates(result.Data);
            return result;
        }

        /// <remarks>
        ///Base URL -> /details/
        /// </remarks>
        public async Task<TResult<StatementsHeader>> GetInternalByParamAsync(StatementsHeaderParam restParam)
        {
            TResult<StatementsHeader> result = new TResult<StatementsHeader>();
            await Task.Run(() => { result = GetInternalByParam(restParam); });
            return result;
        }
        #endregion

        #region [POST]

        /// <remarks>
        ///POST StatementsHeader/
        /// </remarks>
        public TResult<StatementsHeader> PostInternal(StatementsHeader restRecord)
        {
            // The reply's record is normalised as well, so the caller sees day-only Tarih values
            // rather than what the server sent back.
            var result = this.basePostInternal<StatementsHeader, TResult<StatementsHeader>>(restRecord, "StatementsHeader/", true);
            FormatDates(result.Data);
            return result;
        }

        /// <remarks>
        ///POST StatementsHeader/
        /// </remarks>
        public async Task<TResult<StatementsHeader>> PostInternalAsync(StatementsHeader restRecord)
        {
            TResult<StatementsHeader> result = new TResult<StatementsHeader>();
            await Task.Run(() => { result = PostInternal(restRecord); });
            return result;
        }
        #endregion

        #region [PUT]

        /// <remarks>
        /// PUT StatementsHeader/{id}/
        /// </remarks>
        public TResult<StatementsHeader> PutInternal(string id, StatementsHeader restRecord)
        {
            // Unlike POST, the id comes from the argument and not from the record, so the path
            // alone selects the row that is updated.
            var result = this.basePutInternal<StatementsHeader, TResult<StatementsHeader>>(restRecord,
                string.Format("StatementsHeader/{0}/", id));
            FormatDates(result.Data);
            return result;
        }

        /// <remarks>
        /// PUT StatementsHeader/{id}/
        /// </remarks>
        public async Task<TResult<StatementsHeader>> PutInternalAsync(string id, StatementsHeader restRecord)
        {
            TResult<StatementsHeader> result = new TResult<StatementsHeader>();
            await Task.Run(() => { result = PutInternal(id, restRecord); });
            return result;
        }

        #endregion [PUT]

        #region [DELETE]

        /// <remarks>
        /// DELETE StatementsHeader/{id}/
        /// </remarks>
        public TResult<string> DeleteInternalById(string id)
            => this.baseDeleteInternal<TResult<string>>(string.Format("StatementsHeader/{0}/", id));

        /// <remarks>
        /// DELETE StatementsHeader/{id}/
        /// </remarks>
        public async Task<TResult<string>> DeleteInternalByIdAsync(string id)
        {
            // Unlike the read and write calls, neither delete normalises anything, because the
            // reply data is a string.
            TResult<string> result = new TResult<string>();
            await Task.Run(() => { result = DeleteInternalById(id); });
            return result;
        }

        /// <remarks>
        /// POST StatementsHeader/Delete/
        /// </remarks>
        public TResult<string> DeleteInternalByParam(StatementsHeaderParam restParam)
        => this.basePostInternal<StatementsHeaderParam, TResult<string>>(restParam, "StatementsHeader/Delete/", true);

        /// <remarks>
        /// POST StatementsHeader/Delete/
        /// </remarks>
        public async Task<TResult<string>> DeleteInternalByParamAsync(StatementsHeaderParam restParam)
        {
            TResult<string> result = new TResult<string>();
            await Task.Run(() => { result = DeleteInternalByParam(restParam); });
            return result;
        }
        #endregion [DELETE]

        /// <summary>
        /// Mutates the given header in place and returns nothing, so every caller sees the changed
        /// item dates through its own result object.
        /// </summary>
        private void FormatDates(StatementsHeader data)
        {
            // Stops early when the helper reports the header as not assigned, so an empty reply is
            // skipped rather than walked.
            if (data.isNotAssigned()) return;
            // Items whose Tarih is not assigned are passed over; for the rest, formatting to
            // year-month-day and parsing back drops the time, so 13:45 on a day becomes midnight
            // of that same day.
            foreach (var statement in data.Kalemler.Where(statement => statement.Tarih.isAssigned()))
                statement.Tarih = System.Convert.ToDateTime(statement.Tarih.Value.ToString("yyyy-MM-dd"));
        }
    }
}
