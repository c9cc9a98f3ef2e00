/*
 * A category tab holding its code, ParentId, title, Des text and image URL, along with the list of
 * Product items under it.
 */
using BravoFen.Domains.Products;
using System.Collections.Generic;

namespace BravoFen.Domains.Resturant
{
    /// <summary>
    /// تب اصلی دسته انتخاب در منوی غذایی
    /// </summary>
    public class ResturantCategoryTab : Entity<ResturantCategoryTab>
    {
        public string Code { get; set; }
        public int ParentId { get; set; }
        public string Title { get; set; }
        public string Des { get; set; }
        public string ImageUrl { get; set; }
        public List<Product> Products { get; set; }

    }
}
