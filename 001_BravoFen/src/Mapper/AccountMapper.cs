/*
 * Converts ParsianAccount rows into Account objects. The name is cleaned by
 * StringUtils.SafeFarsiStr, balances are converted to decimal and ID is always 0, and MapList maps
 * each element in order.
 */
using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Accounts;
using BravoFen.Tools;
using System;
using System.Collections.Generic;

namespace BravoFen.Mapper
{
    public class AccountMapper
    {
        internal static AccountMapper With()
        {
            return new AccountMapper();
        }

        internal Account Map(ParsianAccount item)
        {
            // A null item yields null, so MapList can return null entries.
            if (item != null)
            {
                var result = new Account
                {
                    ID = 0,
                    AccountName = StringUtils.SafeFarsiStr(item.HesabName),
                    AccountCode = item.HCode,
                    Remain = Convert.ToDecimal(item.Remain),
                    MaxCredit = Convert.ToDecimal(item.MaxCredit)
                };

                return result;
            }
            return null;
        }

        internal List<Account> MapList(List<ParsianAccount> list)
        {
            var result = new List<Account>();
            // A null list throws here; an empty list gives an empty result.
            foreach (var item in list)
            {
                result.Add(Map(item));
            }
            return result;
        }
    }
}
