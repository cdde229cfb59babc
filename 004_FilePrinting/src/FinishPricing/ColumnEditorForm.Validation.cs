/*
 * Checks a plain-finishes configuration before the column editor accepts it. It shows an error box
 * and returns false at the first broken rule. For each finish name from GetFinishNames, the price
 * rows and the size rows whose FinishName matches without regard to case are checked separately
 * with the same rules: counts of at least 1, From not above To, a non-negative price or a
 * non-empty suggested size, and no overlap between rows. When swap is true, the rows must also
 * start at 1 and leave no gap between neighbours. A finish with no rows of a kind passes that part
 * unchecked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Entities;
using Entities.Configuration;

namespace FinishPricing
{
    internal partial class ColumnEditorForm : Form
    {
        /// <summary>
        /// Returns true only if every finish passes. The swap flag adds the start-at-min and no-gap
        /// rules on top of the basic ones.
        /// </summary>
        private bool validateSizes(PlainFinishesConfig config, bool swap = false)
        {
            // Lowest allowed From or To count. It is also the count the first row must start at
            // when swap is set.
            int min = 1;
            List<string> sizes = GetFinishNames();
            foreach (var size in sizes)
            {
                // The second OrderBy re-sorts the whole list by To, and its stable sort keeps the
                // From order only among rows with equal To. For example, rows 5-8 and 1-4 end up
                // as 1-4 then 5-8. The pairwise checks below depend on this ascending order.
                List<PlainFinishPrices> prices = config.Prices.Where(x => x.FinishName.ToLower() == size.ToLower()).ToList().OrderBy(x => x.From).OrderBy(x => x.To).ToList();
                List<PlainFinishSizes> setSizes = config.Sizes.Where(x => x.FinishName.ToLower() == size.ToLower()).ToList().OrderBy(x => x.From).OrderBy(x => x.To).ToList();
                // A single row is handled on its own because the pairwise loops below need at
                // least two rows to run.
                if (prices.Count == 1)
                {
                    if (Convert.ToInt32(prices[0].From) < min || Convert.ToInt32(prices[0].To) < min || prices[0].Price < 0)
                    {
                        MessageBox.Show(String.Format("Invalid price: the counts must be at least {0} and the price must not be negative.", min), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    if (Convert.ToInt32(prices[0].From) > Convert.ToInt32(prices[0].To))
                    {
                        MessageBox.Show("The minimum count cannot be greater than the maximum count.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    if (swap && Convert.ToInt32(prices[0].From) != min)
                    {
                        MessageBox.Show(String.Format("« {0} » Primul Titlu pentru « {0} » trebuie sa inceapa de la {1}\nПервая строка «{0}» должна быть {1}", size, min), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else if (prices.Count > 1)
                {
                    for (int i = 0; i < prices.Count - 1; i++)//each price row against every following row
                    {
                        for (int j = i + 1; j < prices.Count; j++)
                        {
                            // Both rows of each pair are bound-checked, so every row is checked at
                            // least once: row 0 as i and each later row as j.
                            if (Convert.ToInt32(prices[i].From) < min || Convert.ToInt32(prices[i].To) < min || prices[i].Price < 0
                                || Convert.ToInt32(prices[j].From) < min || Convert.ToInt32(prices[j].To) < min || prices[j].Price < 0)
                            {
                                MessageBox.Show(String.Format("Invalid price row: the counts must be at least {0} and the price must not be negative.", min), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            if (Convert.ToInt32(prices[i].From) > Convert.ToInt32(prices[i].To) || Convert.ToInt32(prices[j].From) > Convert.ToInt32(prices[j].To))
                            {
                                MessageBox.Show("The minimum count cannot be greater than the maximum count.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            // This is tested against every later row, not just the next one. For
                            // example, 1-10 then 11-20 passes, while 1-10 then 10-20 fails because
                            // 10 >= 10.
                            if (Convert.ToInt32(prices[i].To) >= Convert.ToInt32(prices[j].From))//current max must be less than next min
                            {
                                MessageBox.Show("Max count Titlul este mai mare decat urmatorul Titlul minim\n Значение максимум выше допустимого значения", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            // This compares row i+1 with row i no matter what j is, so it repeats
                            // the same test for each j. For example, 1-10 followed by 12-20 fails
                            // because 12 > 11, while a next row starting at 11 passes.
                            if (swap && Convert.ToInt32(prices[i + 1].From) > Convert.ToInt32(prices[i].To) + 1)//no gap between neighbouring rows
                            {
                                MessageBox.Show("Configurarea este gresita\n Введены неверные данные", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                    }
                    // The start rule is checked once, after the pairwise loops. The first row is
                    // the one with the lowest To after sorting.
                    if (swap && Convert.ToInt32(prices[0].From) != min)
                    {
                        MessageBox.Show(String.Format("« {0} » Primul Titlu pentru « {0} » trebuie sa inceapa de la {1}\nПервая строка «{0}» должна быть {1}", size, min), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }

                // Size rows follow the same rules as price rows, except that a non-empty
                // SuggestedFinishSize is required instead of a non-negative price.
                if (setSizes.Count == 1)
                {
                    if (Convert.ToInt32(setSizes[0].From) < min || Convert.ToInt32(setSizes[0].To) < min || string.IsNullOrEmpty(setSizes[0].SuggestedFinishSize))
                    {
                        MessageBox.Show(String.Format("Invalid size row: the counts must be at least {0} and a value is required.", min), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    if (Convert.ToInt32(setSizes[0].From) > Convert.ToInt32(setSizes[0].To))
                    {
                        MessageBox.Show("The minimum count cannot be greater than the maximum count.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    if (swap && Convert.ToInt32(setSizes[0].From) != min)
                    {
                        MessageBox.Show(String.Format("« {0} » Primul Titlu pentru « {0} » trebuie sa inceapa de la {1}\nПервая строка «{0}» должна быть {1}", size, min), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else if (setSizes.Count > 1)
                {
                    // Same pairwise scan as for prices. Each row is compared with every row after
                    // it in the To-sorted order.
                    for (int i = 0; i < setSizes.Count - 1; i++)
                    {
                        for (int j = i + 1; j < setSizes.Count; j++)
                        {
                            if (Convert.ToInt32(setSizes[i].From) < min || Convert.ToInt32(setSizes[i].To) < min || string.IsNullOrEmpty(setSizes[i].SuggestedFinishSize)
                                || Convert.ToInt32(setSizes[j].From) < min || Convert.ToInt32(setSizes[j].To) < min || string.IsNullOrEmpty(setSizes[j].SuggestedFinishSize))
                            {
                                MessageBox.Show(String.Format("Invalid size row: the counts must be at least {0} and a value is required.", min), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            if (Convert.ToInt32(setSizes[i].From) > Convert.ToInt32(setSizes[i].To) || Convert.ToInt32(setSizes[j].From) > Convert.ToInt32(setSizes[j].To))
                            {
                                MessageBox.Show("The minimum count cannot be greater than the maximum count.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            // Size ranges must not overlap, for the same reason as the price
                            // ranges. For example, sizes 1-5 and 5-9 fail.
                            if (Convert.ToInt32(setSizes[i].To) >= Convert.ToInt32(setSizes[j].From))
                            {
                                MessageBox.Show("Max count Titlul este mai mare decat urmatorul Titlul minim\n Значение максимум выше допустимого значения", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            // With swap set, sizes must run on without holes. For example, 1-5
                            // followed by 6-9 passes, but 1-5 followed by 7-9 fails.
                            if (swap && Convert.ToInt32(setSizes[i + 1].From) > Convert.ToInt32(setSizes[i].To) + 1)
                            {
                                MessageBox.Show("Configurarea este gresita\n Введены неверные данные", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                    }
                    if (swap && Convert.ToInt32(setSizes[0].From) != min)
                    {
                        MessageBox.Show(String.Format("« {0} » Primul Titlu pentru « {0} » trebuie sa inceapa de la {1}\nПервая строка «{0}» должна быть {1}", size, min), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }
            // It is reached only when no finish hit an error, so no message box has been shown on
            // this path.
            return true;
        }

    }
}
