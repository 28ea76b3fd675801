/*
 * Recognizes product label codes by their length and by fixed characters at fixed indices, then
 * cuts pieces out of them. CheckProductLabel is the one classifier, and IsProductLabel, GetGtin,
 * GetBarcode, GetProductLabel and GetProductLabelInfoForAPI all call it first. The type it picks
 * decides how TrimProductLabel shortens the code and which group GetProductGroup reports. The
 * class holds no state. Unrecognized codes give empty strings from the getters, but
 * GetProductLabel and GetProductLabelInfoForAPI throw instead.
 */
using LanvoLix.Models;
using System;

namespace NordaRo.DataConfigurations
{
    internal static class ProductLabelHelper
    {
        /// <summary>
        /// Start of the exception text; the rejected code follows it on a new line.
        /// </summary>
        private const string InvalidProductLabelMessage = "Invalid product label code:";

        /// <summary>
        /// Returns the 13 characters at indices 3 through 15 for any recognized code, whatever its
        /// type, and an empty string otherwise. Every accepted code is at least 18 characters long,
        /// so this Substring stays in range.
        /// </summary>
        public static string GetGtin(string code)
        {
            if (IsProductLabel(code))
            {
                return code.Substring(3, 13);
            }
            return string.Empty;
        }

        /// <summary>
        /// Throws a plain Exception holding the message and the code when the code is unrecognized;
        /// otherwise returns the code trimmed to the length its detected type allows.
        /// </summary>
        public static string GetProductLabel(string code)
        {
            IsProductLabelModel labelModel = CheckProductLabel(code);
            if (!labelModel.IsProductLabel)
                throw new Exception(InvalidProductLabelMessage + Environment.NewLine + code);

            return TrimProductLabel(code, labelModel.ProductType);
        }

        /// <summary>
        /// Runs one classification and uses its type twice, once to trim the code and once to pick
        /// the group enum.
        /// </summary>
        public static ProductLabelInfoForAPI GetProductLabelInfoForAPI(string code)
        {
            IsProductLabelModel labelModel = CheckProductLabel(code);
            if (!labelModel.IsProductLabel)
                throw new Exception(InvalidProductLabelMessage + Environment.NewLine + code);

            return new ProductLabelInfoForAPI()
            {
                ProductLabel = TrimProductLabel(code, labelModel.ProductType),
                ProductType = GetProductGroup(labelModel.ProductType)
            };
        }


        /// <summary>
        /// Keeps a leading part of 21, 25, 31 or 38 characters depending on type; transport types
        /// and Null fall to default and come back whole. For each type CheckProductLabel can
        /// return, the cut fits the length it demanded. For example, a 31-character alcohol code is
        /// cut to 25, dropping everything from index 25 on.
        /// </summary>
        private static string TrimProductLabel(string code, ProductLabelProductType productType)
        {
            switch (productType)
            {
                case ProductLabelProductType.ТабакаПотребительская:
                    return code.Substring(0, 21);
                case ProductLabelProductType.АлкогольПотребительская:
                case ProductLabelProductType.ПивоПотребительская:
                case ProductLabelProductType.ТабакаГрупповая:
                    return code.Substring(0, 25);
                case ProductLabelProductType.АлкогольГрупповая:
                case ProductLabelProductType.ПивоГрупповая:
                case ProductLabelProductType.ЛекарстваПотребительская:
                case ProductLabelProductType.ВодаНапиткиПотребительская:
                case ProductLabelProductType.ВодаНапиткиГрупповая:
                    return code.Substring(0, 31); 
                case ProductLabelProductType.БытоваяТехникаПотребительская:
                    return code.Substring(0, 38);
                default:
                    return code;
            }
        }

        /// <summary>
        /// Keeps only the flag from CheckProductLabel.
        /// </summary>
        public static bool IsProductLabel(string code)
        {
            return CheckProductLabel(code).IsProductLabel;
        }

        /// <summary>
        /// Tries the branches in order and returns at the first match, so the order settles
        /// overlaps. A 29-character code is accepted with no character checks, and the final
        /// catch-all must stay last or it would take codes meant for the specific patterns. A null
        /// code throws on the Length read. If nothing matches, IsProductLabel stays false and
        /// ProductType stays Null.
        /// </summary>
        public static IsProductLabelModel CheckProductLabel(string code)
        {
            var result = new IsProductLabelModel();
            if (code.Length == 29)
            {
                result.IsProductLabel = true;
                result.ProductType = ProductLabelProductType.ТабакаПотребительская;
                return result;
            }
            else if (code.Length > 40 && code[0] == '0' && code[1] == '1' && code[16] == '2' && code[17] == '1' && code[25] == '9' && code[26] == '3' && code[35] == '2' && code[36] == '4' && code[37] == '0')
            {
                // Needs more than 40 characters, 01 at 0, 21 at 16, 93 at 25 and 240 at 35.
                // Because this branch runs before the over-45 branches, a long code matching it
                // counts as tobacco group.
                result.IsProductLabel = true;
                result.ProductType = ProductLabelProductType.ТабакаГрупповая;
                return result;
            }
            else if (code.Length == 31 && code[0] == '0' && code[1] == '1' && code[16] == '2' && code[17] == '1' && code[25] == '9' && code[26] == '3')
            {
                // Exactly 31 characters, with 01 at 0, 21 at 16 and 93 at 25.
                result.IsProductLabel = true;
                result.ProductType = ProductLabelProductType.АлкогольПотребительская;
                return result;
            }
            else if (code.Length == 37 && code[0] == '0' && code[1] == '1' && code[16] == '2' && code[17] == '1' && code[31] == '9' && code[32] == '3')
            {
                // Exactly 37 characters, with the same start and 93 at 31.
                result.IsProductLabel = true;
                result.ProductType = ProductLabelProductType.ВодаНапиткиПотребительская;
                return result;
            }
            else if (code.Length == 18 || code.Length == 20)
            {
                // Lengths 18 and 20 are accepted without checking any character.
                result.IsProductLabel = true;
                result.ProductType = ProductLabelProductType.АлкогольТранспортная;
                result.ProductType = ProductLabelProductType.ПивоТранспортная;
                result.ProductType = ProductLabelProductType.ЛекарстваТранспортная;
                result.ProductType = ProductLabelProductType.БытоваяТехникаТранспортная;
                result.ProductType = ProductLabelProductType.ВодаНапиткиТранспортная;
                return result;
            }
                
            else if (code.Length > 45 && code[0] == '0' && code[1] == '1' && code[16] == '2' && code[17] == '1' && code[31] == '9' && code[32] == '1' && code[37] == '9' && code[38] == '2')
            {
                // Over 45 characters, with 91 at index 31 and 92 at 37.
                result.IsProductLabel = true;
                result.ProductType = ProductLabelProductType.ЛекарстваПотребительская;
                return result;
            }
            else if (code.Length > 45 && code[0] == '0' && code[1] == '1' && code[16] == '2' && code[17] == '1' && code[38] == '9' && code[39] == '1' && code[44] == '9' && code[45] == '2')
            {
                // Same start as the previous branch, but with 91 at 38 and 92 at 44.
                result.IsProductLabel = true;
                result.ProductType = ProductLabelProductType.БытоваяТехникаПотребительская;
                return result;
            }
            else if (code.Length > 18 && code[0] == '0' && code[1] == '1')
            {
                // Catch-all for any remaining code longer than 18 characters that starts with 01.
                result.IsProductLabel = true;
                result.ProductType = ProductLabelProductType.ТабакаТранспортная;
                return result;
            }
            return result;
        }

        /// <summary>
        /// CheckProductLabel only gates this method; the caller's productType, not the detected
        /// type, chooses the cut. Consumer tobacco gives the first 14 characters, transport types
        /// give an empty string, and every other type gives the same slice as GetGtin.
        /// </summary>
        public static string GetBarcode(string code, ProductLabelProductType productType)
        {
            if (CheckProductLabel(code).IsProductLabel)
            {
                switch (productType)
                {
                    case ProductLabelProductType.ТабакаПотребительская:
                        return code.Substring(0, 14);
                    case ProductLabelProductType.АлкогольТранспортная:
                    case ProductLabelProductType.ПивоТранспортная:
                    case ProductLabelProductType.ЛекарстваТранспортная:
                    case ProductLabelProductType.БытоваяТехникаТранспортная:
                    case ProductLabelProductType.ВодаНапиткиТранспортная:
                        return string.Empty;
                    default:
                        return code.Substring(3, 13);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Null and any value not named in the switch fall to medicals.
        /// </summary>
        public static ProductLabelGroupTypeEnum GetProductGroup(ProductLabelProductType productType)
        {
            switch (productType)
            {
                case ProductLabelProductType.ТабакаПотребительская:
                case ProductLabelProductType.ТабакаГрупповая:
                case ProductLabelProductType.ТабакаТранспортная:
                    return ProductLabelGroupTypeEnum.tobacco;
                case ProductLabelProductType.АлкогольПотребительская:
                case ProductLabelProductType.АлкогольГрупповая:
                case ProductLabelProductType.АлкогольТранспортная:
                    return ProductLabelGroupTypeEnum.alcohol;
                case ProductLabelProductType.ПивоПотребительская:
                case ProductLabelProductType.ПивоГрупповая:
                case ProductLabelProductType.ПивоТранспортная:
                    return ProductLabelGroupTypeEnum.beer;
                case ProductLabelProductType.ЛекарстваПотребительская:
                case ProductLabelProductType.ЛекарстваТранспортная:
                    return ProductLabelGroupTypeEnum.pharma;
                case ProductLabelProductType.БытоваяТехникаПотребительская:
                case ProductLabelProductType.БытоваяТехникаТранспортная:
                    return ProductLabelGroupTypeEnum.appliances;
                case ProductLabelProductType.ВодаНапиткиПотребительская:
                case ProductLabelProductType.ВодаНапиткиГрупповая:
                case ProductLabelProductType.ВодаНапиткиТранспортная:
                    return ProductLabelGroupTypeEnum.water;
                default:
                    return ProductLabelGroupTypeEnum.medicals;
            }
        }
    }
}
