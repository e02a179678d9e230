/*
 * Reads, creates and numbers producer receipts through the REST routes under "ProducerReceipt",
 * handing the HTTP work to the inherited baseGetInternal and basePostInternal. Query and post each
 * have an Async twin that runs the blocking call on a thread-pool thread, while ReadLastNumber
 * exists only in blocking form.
 */
using NetOpenX.Rest.Client.Model.NetOpenX;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace NetOpenX.Rest.Client.BLL
{
    [ComVisible(false)]
    public class ProducerReceiptManager : BaseManager
    {
        public const string BASEURL = "ProducerReceipt";

        public ProducerReceiptManager(oAuth2 oAuth2Data) : base(oAuth2Data)
        {

        }

        public Model.TSelectData<ProducerReceipt> GetInternal(Model.SelectFilter filter = null)
        {

            Model.TSelectData<ProducerReceipt> result = new Model.TSelectData<ProducerReceipt>();
            // A null filter, which is the default, is passed on unchanged to baseGetInternal. The
            // empty TSelectData created above is always overwritten by its return value.
            result = baseGetInternal<Model.TSelectData<ProducerReceipt>>(BASEURL + "/", filter);

            return result;

        }

        public async Task<Model.TSelectData<ProducerReceipt>> GetInternalAsync(Model.SelectFilter filter = null)
        {
            Model.TSelectData<ProducerReceipt> result = new Model.TSelectData<ProducerReceipt>();

            await Task.Run(() => result = GetInternal(filter));

            return result;
        }

        public Model.TResult<ProducerReceipt> PostInternal(ProducerReceipt restRecord)
        {

            return basePostInternal<ProducerReceipt, Model.TResult<ProducerReceipt>>(restRecord, BASEURL + "/", true);

        }

        public async Task<Model.TResult<ProducerReceipt>> PostInternalAsync(ProducerReceipt restRecord)
        {
            Model.TResult<ProducerReceipt> result = new Model.TResult<ProducerReceipt>();
            await Task.Run(() => result = PostInternal(restRecord));
            return result;
        }

        public Model.TResult<string> ReadLastNumber(string customerCode)
        {

            Model.TResult<string> result = new Model.TResult<string>();
            // A null customerCode becomes an empty string because Uri.EscapeDataString throws on
            // null. Escaping keeps reserved characters from breaking the query; for example, "A&B
            // 1" is sent as "A%26B%201".
            result = baseGetInternal<Model.TResult<string>>(BASEURL + "/ReadLastNumber?customerCode=" + Uri.EscapeDataString(customerCode ?? string.Empty));

            return result;

        }
    }
}
