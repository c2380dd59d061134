/*
 * Parses one semicolon-separated reply into product types and products, then serves lookups by
 * position number, by type and by code. Each parse clears both lists first, so a reply replaces
 * the earlier data rather than adding to it. The lookups return null when nothing matches. The max
 * and min position helpers return 0 on an empty list.
 */
using System;
using System.Collections.Generic;

namespace WaiterAssistant
{
    // product types and products of the chosen point of sale
    public class ProductList
    {
        public class ProductType
        {
            public int type, posno, color, fontcolor;
            public string name;
        }

        public class Product
        {
            public int type, posno, color, fontcolor;
            public string code, name;
            public decimal price;
        }

        private List<ProductType> types = new List<ProductType>();
        private List<Product> products = new List<Product>();

        // answer to "POS <id>": t;type;posno;name;color;fontcolor;... p;code;type;posno;name;price;color;fontcolor;...
        public void ParseProductList(string list)
        {
            // Without this, a second parse would append duplicates after the earlier entries.
            Clear();
            string[] w = list.Split(';');
            // i walks the split fields: field 0 holds the type count, and each type uses five
            // fields. With two types, i ends at 1 + 2*5 = 11, where the product count sits.
            int i = 1;
            for (int n = Convert.ToInt32(w[0]); n > 0; n--, i += 5)
            {
                ProductType t = new ProductType();
                t.type = Convert.ToInt32(w[i]);
                t.posno = Convert.ToInt32(w[i + 1]);
                t.name = w[i + 2];
                t.color = Convert.ToInt32(w[i + 3]);
                t.fontcolor = Convert.ToInt32(w[i + 4]);
                types.Add(t);
            }
            // w[i++] reads the product count and moves i to the first product field. Each product
            // then uses seven fields.
            for (int n = Convert.ToInt32(w[i++]); n > 0; n--, i += 7)
            {
                Product p = new Product();
                p.code = w[i];
                p.type = Convert.ToInt32(w[i + 1]);
                p.posno = Convert.ToInt32(w[i + 2]);
                p.name = w[i + 3];
                p.price = Convert.ToDecimal(w[i + 4]);
                p.color = Convert.ToInt32(w[i + 5]);
                p.fontcolor = Convert.ToInt32(w[i + 6]);
                products.Add(p);
            }
        }

        public int GetMaxProductTypePosNo()
        {
            int max = 0;
            foreach (ProductType t in types)
                max = Math.Max(max, t.posno);
            return max;
        }

        public int GetMinProductTypePosNo()
        {
            // Starting from the max rather than int.MaxValue makes an empty list give 0. For
            // position numbers 3 and 5, min starts at 5 and ends at 3.
            int min = GetMaxProductTypePosNo();
            foreach (ProductType t in types)
                min = Math.Min(min, t.posno);
            return min;
        }

        public ProductType GetProductTypeByPosNo(int posno)
        {
            return types.Find(t => t.posno == posno);
        }

        public int GetMaxProductPosNo(int type)
        {
            // A type with no products gives 0.
            int max = 0;
            foreach (Product p in products)
                if (p.type == type)
                    max = Math.Max(max, p.posno);
            return max;
        }

        public Product GetProductByPosNo(int posno, int type)
        {
            // Both position and type must match, since position numbers repeat across types. The
            // first match wins.
            return products.Find(p => p.posno == posno && p.type == type);
        }

        public Product GetProductByCode(string code)
        {
            // Codes are compared as exact strings, so "07" does not find "7".
            return products.Find(p => p.code == code);
        }

        public void Clear()
        {
            types.Clear();
            products.Clear();
        }
    }
}
