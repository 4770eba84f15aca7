/*
 * Checks and converts page input, and evaluates the payment, discount and extra-fee formulas
 * stored per project in the database. compFormula, cheapFormula and otherTaxFormula each open a
 * RenbeZoDataClassesDataContext, take the first row matching the project number and code, and pass
 * its formula text to computeMoney along with a string array of values, or to computeDate along
 * with the signing date. computeMoney replaces the Chinese variable names with numbers by their
 * position in moneyNames, so that array shares its index order with the compFormula parameters,
 * and then evaluates the expression with DataTable.Compute. The other methods are standalone
 * parsers and formatters that map empty or unparseable input to 0, an empty string or null instead
 * of throwing.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using AlriLinDB;

namespace AlriLin.Common
{
    /// <summary>
    /// 页面输入校验、转换及公式计算
    /// 公式（付款方式、优惠方式、其它费用）里可写的变量：
    /// 总价（或 总金额，同提成公式） 单价 面积 升值金额 感性降价 降价 一次性优惠 VIP优惠 其他优惠1 其他优惠2 其他优惠3 返租金额 其他费用 尾款调整 合计金额；
    /// 日期公式写 签约日期+天数（只写天数亦同，空则为签约日期）。
    /// </summary>
    public class PageValidate
    {
        /// <summary>
        /// 取输入文本：去空格、截到最大长度、转义HTML字符
        /// </summary>
        public static string InputText(string text, int maxLength)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            text = text.Trim();
            // Truncation happens before encoding, so the returned text can be longer than
            // maxLength; a single "<" inside the limit becomes the four characters "&lt;".
            if (text.Length > maxLength)
            {
                text = text.Substring(0, maxLength);
            }
            return HttpUtility.HtmlEncode(text);
        }

        /// <summary>
        /// 登录注册检查：注册信息“到期日;项目数;楼栋数”，过期返回1，楼栋数超过注册数返回2，通过返回0
        /// </summary>
        public static int loginChecking(string verificationStr)
        {
            // Part 0 is the expiry date and part 2 the registered building count; part 1 is not
            // read here.
            string[] reg = verificationStr.Split(';');
            DateTime dueDate;
            // Expiry is checked before the database is opened, so an expired or unparseable date
            // returns 1 without a query; a due date equal to today still passes.
            if (!DateTime.TryParse(reg[0], out dueDate) || dueDate.Date < DateTime.Today)
            {
                return 1;
            }
            int buildNoReg;
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                // Fewer than three parts, a non-numeric count, or more buildingBase rows than the
                // registered number all return 2; a row count equal to the limit passes.
                if (reg.Length < 3 || !int.TryParse(reg[2], out buildNoReg) || db.buildingBase.Count() > buildNoReg)
                {
                    return 2;
                }
            }
            return 0;
        }

        /// <summary>
        /// 字符串转数值，空或非数值为0
        /// </summary>
        public static double convertStrToDouble(string str)
        {
            double value;
            if (string.IsNullOrEmpty(str) || !double.TryParse(str.Trim(), out value))
            {
                return 0;
            }
            return value;
        }

        /// <summary>
        /// 日期文本转成保存用的字符串（yyyy-MM-dd），空或非日期为空串
        /// </summary>
        public static string dateTimeToString(string str)
        {
            DateTime date;
            if (string.IsNullOrEmpty(str) || !DateTime.TryParse(str.Trim(), out date))
            {
                return "";
            }
            return date.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 保存的日期字符串转成日期，空或非日期为null
        /// </summary>
        public static DateTime? stringToDateTime(string str)
        {
            DateTime date;
            if (string.IsNullOrEmpty(str) || !DateTime.TryParse(str.Trim(), out date))
            {
                return null;
            }
            return date;
        }

        /// <summary>
        /// 身份证号15位升18位（加19年份及校验码），18位转大写，其余原样返回
        /// </summary>
        public static string IDCardConvert(string cardID)
        {
            cardID = cardID.Trim();
            if (cardID.Length == 18)
            {
                return cardID.ToUpper();
            }
            // Only 15-character all-digit input is upgraded; other lengths, and 15 characters
            // containing a non-digit, come back trimmed but otherwise unchanged, and 18 characters
            // are only upper-cased, which turns a lowercase x into X.
            if (cardID.Length != 15 || !cardID.All(char.IsDigit))
            {
                return cardID;
            }
            // Example: "111111111111111" gives id17 "11111119111111111"; the weights sum to 100
            // for all ones, plus 8 for the 9 at position 7, giving 108, and 108 % 11 = 9, so the
            // character at index 9 of the table, '3', is appended.
            string id17 = cardID.Substring(0, 6) + "19" + cardID.Substring(6);
            int[] weight = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                sum += (id17[i] - '0') * weight[i];
            }
            return id17 + "10X98765432"[sum % 11];
        }

        /// <summary>
        /// 付款方式计算
        /// 参数：0总价 1单价 2面积 3升值金额 4感性降价 5降价 6一次性优惠 7-9其他优惠1-3 10签约日期 11付款方式代码 12VIP优惠 13项目编号 14返租金额 15其他费用 16尾款调整
        /// 返回：0付款方式优惠 1订金 2订金日期 3首付 4首付日期 5二期房款 6二期日期 7三期房款 8三期日期 9公积金贷款 10商业贷款
        /// </summary>
        public static string[] compFormula(string[] formulaParams)
        {
            // Amounts default to "0" and dates to "", and that is what is returned when no pay
            // mode matches the project and mode code.
            string[] result = { "0", "0", "", "0", "", "0", "", "0", "", "0", "0" };
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                // ToList().FirstOrDefault() loads every matching row and keeps the first one, so
                // duplicate project and mode pairs resolve to whichever row the database returns
                // first.
                payMode mode = db.payMode.Where(p => p.projectNo == formulaParams[13] && p.modeCode == formulaParams[11]).ToList().FirstOrDefault();
                if (mode == null)
                {
                    return result;
                }
                // modeCheap is evaluated while index 6 still holds the caller's own one-off
                // discount.
                result[0] = computeMoney(mode.modeCheap, formulaParams);
                // 付款方式优惠即页面的一次性优惠，计入其余各项的合计金额
                formulaParams[6] = result[0];
                // The write above goes into the caller's array, so it is still there after
                // compFormula returns; every later amount sees the new 一次性优惠 both directly and
                // inside 合计金额.
                result[1] = computeMoney(mode.depositMoney, formulaParams);
                // Every date is counted from the signing date at index 10, and computeDate uses
                // today instead when that does not parse.
                result[2] = computeDate(mode.depostDate, formulaParams[10]);
                result[3] = computeMoney(mode.onePayMoney, formulaParams);
                result[4] = computeDate(mode.onePayDate, formulaParams[10]);
                result[5] = computeMoney(mode.twoPayMoney, formulaParams);
                result[6] = computeDate(mode.twoPayDate, formulaParams[10]);
                result[7] = computeMoney(mode.threePayMoney, formulaParams);
                result[8] = computeDate(mode.threePayDate, formulaParams[10]);
                result[9] = computeMoney(mode.publicMoney, formulaParams);
                result[10] = computeMoney(mode.loansMoney, formulaParams);
            }
            return result;
        }

        /// <summary>
        /// 优惠方式计算
        /// 参数：0总价 1单价 2面积 3优惠方式代码 13项目编号；返回优惠金额
        /// </summary>
        public static string cheapFormula(string[] formulaParams)
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                cheapMode mode = db.cheapMode.Where(p => p.projectNo == formulaParams[13] && p.cheapCode == formulaParams[3]).ToList().FirstOrDefault();
                // When no cheap mode row matches, the result is "0" and no formula is evaluated.
                return mode == null ? "0" : computeMoney(mode.cheapFormula, formulaParams);
            }
        }

        /// <summary>
        /// 其它费用计算
        /// 参数：0总价 1单价 2面积 3签约日期 4付款方式代码 5费用代码 13项目编号；返回：0金额 1应收日期
        /// </summary>
        public static string[] otherTaxFormula(string[] formulaParams)
        {
            // The due date is always the signing date normalised to yyyy-MM-dd, or "" when it does
            // not parse; only the amount depends on the fee row.
            string[] result = { "0", dateTimeToString(formulaParams[3]) };
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                otherTaxDetail tax = db.otherTaxDetail.Where(p => p.projectNo == formulaParams[13] && p.modeCode == formulaParams[4] && p.feeCode == formulaParams[5]).ToList().FirstOrDefault();
                if (tax != null)
                {
                    // Only 总价, 单价 and 面积 are passed, so every other variable in the fee formula is
                    // 0 and 合计金额 equals 总价.
                    result[0] = computeMoney(tax.feeFormula, new[] { formulaParams[0], formulaParams[1], formulaParams[2] });
                }
            }
            return result;
        }

        /// <summary>
        /// Entry i names the value at formulaParams[i]; the nulls at 10, 11 and 13 match the
        /// signing date, mode code and project number, which are never substituted.
        /// </summary>
        private static readonly string[] moneyNames = { "总价", "单价", "面积", "升值金额", "感性降价", "降价", "一次性优惠", "其他优惠1", "其他优惠2", "其他优惠3", null, null, "VIP优惠", null, "返租金额", "其他费用", "尾款调整" };

        // 公式中的变量换成数值后计算，保留两位小数
        private static string computeMoney(string formula, string[] formulaParams)
        {
            // A null, empty or blank formula gives "0" rather than reaching Compute.
            if (string.IsNullOrEmpty(formula) || formula.Trim() == "")
            {
                return "0";
            }
            // The array is sized to moneyNames, not to the input, so any index the caller did not
            // supply stays 0.
            double[] v = new double[moneyNames.Length];
            for (int i = 0; i < v.Length && i < formulaParams.Length; i++)
            {
                v[i] = convertStrToDouble(formulaParams[i]);
            }
            // Example: 总价 1000000, 降价 20000, 一次性优惠 10000 and 其他费用 5000 give 1000000 - 20000 -
            // 10000 + 5000 = 975000.
            double total = v[0] - v[4] - (v[3] + v[5] + v[6] + v[12] + v[7] + v[8] + v[9]) - v[14] - v[16] + v[15];
            // The "R" format with the invariant culture keeps full precision and a '.' decimal
            // point for Compute, and the parentheses keep a negative value intact; "合计金额*0.3"
            // becomes "(975000)*0.3". 总金额 is rewritten to 总价 so both spellings read index 0.
            string expr = formula.Replace("合计金额", "(" + total.ToString("R", CultureInfo.InvariantCulture) + ")").Replace("总金额", "总价");
            // 长名先换，免得“降价”换掉“感性降价”的一部分
            foreach (int i in Enumerable.Range(0, moneyNames.Length).Where(i => moneyNames[i] != null).OrderByDescending(i => moneyNames[i].Length))
            {
                expr = expr.Replace(moneyNames[i], "(" + v[i].ToString("R", CultureInfo.InvariantCulture) + ")");
            }
            // Continuing the example, "(975000)*0.3" evaluates to 292500 and is returned as
            // "292500.00".
            double value = Convert.ToDouble(new DataTable().Compute(expr, ""), CultureInfo.InvariantCulture);
            return value.ToString("f2");
        }

        // 日期公式：签约日期加天数
        private static string computeDate(string formula, string signingDate)
        {
            DateTime date;
            // A missing or unparseable signing date falls back to today.
            if (!DateTime.TryParse(signingDate, out date))
            {
                date = DateTime.Today;
            }
            // 签约日期 becomes 0, so "签约日期+30" evaluates to 30 and a bare "30" does the same; a null
            // or blank formula adds nothing.
            string days = (formula ?? "").Replace("签约日期", "0").Trim();
            if (days != "")
            {
                date = date.AddDays(Convert.ToDouble(new DataTable().Compute(days, ""), CultureInfo.InvariantCulture));
            }
            return date.ToString("yyyy-MM-dd");
        }
    }
}
