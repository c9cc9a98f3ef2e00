using BravoFen.AccountingEntitiy.Parsian;
using BravoFen.Domains.Products;
using BravoFen.Domains.Resturant;
using BravoFen.Tools;
using System.Collections.Generic;

namespace BravoFen.Mapper
{
    public class ResturantMapper
    {
        public static ResturantMapper With()
        {
            return new ResturantMapper();
        }

        /// <summary>
        /// ID and Status are always 0; the timer is stored as its text form.
        /// </summary>
        public ResturantTable MapTable(ParsianTable item)
        {
            var result = new ResturantTable
            {
                ID = 0,
                Status = 0,
                Code =item.Code,
                Title = StringUtils.SafeFarsiStr(item.CName),
                ReserveTime=item.iTimer.ToString(),
                Comment=StringUtils.SafeFarsiStr(item.Comment)
            };
            return result;
        }

        /// <summary>
        /// The comment's Tag becomes its ID.
        /// </summary>
        public ResturantComment MapComment(ParsianRestComment item)
        {
            var result = new ResturantComment
            {
                ID=item.Tag,
                Comment=StringUtils.SafeFarsiStr(item.CName)
            };
            return result;
        }

        public List<ResturantTable> MapTableList(List<ParsianTable> list)
        {
            var result = new List<ResturantTable>();
            foreach (var item in list)
            {
                result.Add(MapTable(item));
            }
            return result;
        }

        internal List<ResturantComment> MapCommentList(List<ParsianRestComment> list)
        {
            var result = new List<ResturantComment>();
            foreach (var item in list)
            {
                result.Add(MapComment(item));
            }
            return result;
        }
    }
}
