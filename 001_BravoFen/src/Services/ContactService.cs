/*
 * Looks up accounting contacts in the software named by the shared AccConstants.CurrentConnection,
 * choosing a branch by its SoftwareName string. The "Parsian" branch reads records through
 * ParsiantTelephone, and ContactMapper turns them into Contact objects that are wrapped in
 * ResponseAcc results. Any software name other than "Parsian" or "Sokan" gets error code 2.
 */
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Accounts;
using BravoFen.Model;
using PelleVikContactLibrery.Mapper;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BravoFen.Services
{
    /// <summary>
    /// کلاس ارتباط با حساب حسابداری
    /// </summary>
    public class ContactService : BaseService, IDomainService<Contact>
    {
        /// <summary>
        /// سازنده
        /// </summary>
        public static ContactService With()
        {
            return new ContactService();
        }
        /// <summary>
        /// جستجو برای حساب
        /// </summary>
        public async Task<ResponseAcc<Contact>> Fetch(string query)
        {
            var ret = new Contact();
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var ent = new ParsiantTelephone();
                var parsContact = await ent.FindTelephone(query);
                // The mapper's result replaces the placeholder Contact created above, so a null
                // mapping is returned as error code 6 instead of a success.
                ret = ContactMapper.With().Map(parsContact);
                if (ret == null)
                    return GetErrorReturn<Contact>(6, true, "حساب پیدا نشد");
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
            }
            else {
                return GetErrorReturn<Contact>(2, true, "نرم افزار حسابداری پیدا نشد");
            }

            return GetSuccessReturn(ret);
        }
        /// <summary>
        /// دریافت لیست حسابها
        /// </summary>
        public async Task<ResponseAcc<List<Contact>>> FetchList(string query = "")
        {
            var ret = new ResponseAcc<List<Contact>>();
            if (AccConstants.CurrentConnection.SoftwareName == "Parsian")
            {
                var contactEntity = new ParsiantTelephone();
                var entities = await contactEntity.FetchList();
                // The filter is an ordinal substring match on CName, so it is case-sensitive, and
                // the default empty query keeps every contact because Contains("") is true.
                ret.Response = ContactMapper.With().MapList(entities.Where(x => x.CName.Contains(query)).ToList());
            }
            else if (AccConstants.CurrentConnection.SoftwareName == "Sokan")
            {
            }
            else {
                ret = GetErrorReturn<List<Contact>>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
            return ret;
        }
    }
}
