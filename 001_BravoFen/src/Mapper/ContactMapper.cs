/*
 * Turns Parsian telephone rows into domain Contact objects. Name and address pass through
 * StringUtils.SafeFarsiStr, and phones and registry codes are copied as they are.
 */
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Accounts;
using BravoFen.Tools;
using System.Collections.Generic;

namespace PelleVikContactLibrery.Mapper
{
    public class ContactMapper
    {
        public static ContactMapper With()
        {
            return new ContactMapper();
        }

        /// <summary>
        /// A null telephone row gives null.
        /// </summary>
        public Contact Map(ParsiantTelephone item)
        {
            if (item == null)
                return null;
            return new Contact
            {
                AccountCode = item.TafsiliCode + "-" + item.MoeenCode + "-" + item.KolCode,
                Name = StringUtils.SafeFarsiStr(item.CName),
                Mobile = item.Mobile,
                Tel = item.Tel,
                Address = StringUtils.SafeFarsiStr(item.Address),
                EconomicCode = item.CodeEco,
                NationalCode = item.CodeNat,
                PostalCode = item.CodePost
            };
        }

        public List<Contact> MapList(List<ParsiantTelephone> list)
        {
            var result = new List<Contact>();
            // Every item goes through Map, so a null entry becomes a null Contact and the length
            // and order are kept. A null list throws in the foreach.
            foreach (var item in list)
                result.Add(Map(item));
            return result;
        }
    }
}
