/*
 * Screens keystrokes typed into the editor's numeric text boxes and turns the filled price or size
 * fields into new rows of the finish configuration. The three KeyPress handlers follow one
 * pattern: read the typed character from the event args, pass '.' or ',' to MarshHolder together
 * with the separator produced by the XenonHolder–SpruceHolder chain, and flag keys that fail the
 * SingletonHolder026 checks. AddPrice and AddSize first check for blank fields and parse the
 * range, then add the row to a clone of UpdateConfig's result and pass that clone to
 * validateSizes. Only after validateSizes succeeds do they replace CurrentConfig, mark the form
 * dirty, re-sort and clear the inputs.
 */
namespace FinishPricing
{
    using System;
    using System.Windows.Forms;

    internal partial class ColumnEditorForm : Form
    {
        /// <summary>
        /// This function is the callback action to check if the keystroke is valid.
        /// </summary>
        /// <param name="e">Press key argument.</param>
        private void FilterCurrencyKeyPress(object sender, KeyPressEventArgs e)
        {
            char decimalSeparator, keyChar;
            bool isInChars, isInCharsUp, isInvalid;
            // The separator is the first character of the string this chain returns, and it is
            // recomputed on every keystroke rather than cached.
            decimalSeparator = StringEncoder.Invoke(ValueConverter.Invoke(SpruceHolder.Invoke(XenonHolder.Invoke(XenonHolder.Instance), SpruceHolder.Instance), ValueConverter.Instance02), StringEncoder.Instance)[0];
            keyChar = BrookHolder.Invoke(e, BrookHolder.Instance);
            // Both '.' and ',' count as separator keys, so either one can be typed whichever
            // character the chain yields; keyChar is passed by ref to each comparison.
            if (SingletonHolder036.Invoke(ref keyChar, '.', SingletonHolder036.Instance) || SingletonHolder036.Invoke(ref keyChar, ',', SingletonHolder036.Instance))
            {
                isInChars = true;
            }
            else
            {
                isInChars = false;
            }
            if (isInChars)
            {
                // The key is read again from e after this call instead of reusing keyChar, so the
                // checks below see the character as MarshHolder left it in the event args.
                MarshHolder.Invoke(e, decimalSeparator, MarshHolder.Instance);
            }
            // A key passes if either SingletonHolder026 check accepts it; otherwise it passes only
            // when it equals the separator.
            if (SingletonHolder026.Invoke(BrookHolder.Invoke(e, BrookHolder.Instance), SingletonHolder026.Instance01) || SingletonHolder026.Invoke(BrookHolder.Invoke(e, BrookHolder.Instance), SingletonHolder026.Instance02))
            {
                isInvalid = false;
            }
            else
            {
                isInvalid = BrookHolder.Invoke(e, BrookHolder.Instance) != decimalSeparator;
            }
            if (isInvalid)
            {
                // A rejected key and a second separator both end in the same SetVisible(e, true)
                // call on the event args.
                ControlPropertyHelper.SetVisible(e, true, ControlPropertyHelper.Instance);
            }
            // A separator is flagged when the box text already contains one, meaning RowanHolder
            // returns more than -1. The sender is cast with as, so a sender that is not a TextBox
            // hands null to ValueConverter.
            isInCharsUp = BrookHolder.Invoke(e, BrookHolder.Instance) == decimalSeparator && RowanHolder.Invoke(ValueConverter.Invoke(sender as TextBox, ValueConverter.Instance01), decimalSeparator, RowanHolder.Instance) > -1;
            if (isInCharsUp)
            {
                ControlPropertyHelper.SetVisible(e, true, ControlPropertyHelper.Instance);
            }
        }

        /// <summary>
        /// Unlike the currency filter, this handler makes no exception for the separator: any key
        /// that fails both SingletonHolder026 checks is flagged.
        /// </summary>
        private void FilterDigitsKeyPress(object sender, KeyPressEventArgs e)
        {
            bool isInChars;
            if (!(SingletonHolder026.Invoke(BrookHolder.Invoke(e, BrookHolder.Instance), SingletonHolder026.Instance01) || SingletonHolder026.Invoke(BrookHolder.Invoke(e, BrookHolder.Instance), SingletonHolder026.Instance02)))
            {
                isInChars = true;
            }
            else
            {
                isInChars = false;
            }
            if (isInChars)
            {
                ControlPropertyHelper.SetVisible(e, true, ControlPropertyHelper.Instance);
            }
        }

        private void ReplaceDecimalSeparatorKeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar;
            bool isInChars;
            keyChar = BrookHolder.Invoke(e, BrookHolder.Instance);
            // This uses the same '.'/',' test as the currency filter but runs no validity checks,
            // so the handler makes no call for any other key.
            if (SingletonHolder036.Invoke(ref keyChar, '.', SingletonHolder036.Instance) || SingletonHolder036.Invoke(ref keyChar, ',', SingletonHolder036.Instance))
            {
                isInChars = true;
            }
            else
            {
                isInChars = false;
            }
            if (isInChars)
            {
                // The separator is computed through the same chain as in FilterCurrencyKeyPress,
                // at the moment the key is pressed.
                MarshHolder.Invoke(e, StringEncoder.Invoke(ValueConverter.Invoke(SpruceHolder.Invoke(XenonHolder.Invoke(XenonHolder.Instance), SpruceHolder.Instance), ValueConverter.Instance02), StringEncoder.Instance)[0], MarshHolder.Instance);
            }
        }

        private void AddPrice(object sender, EventArgs e)
        {
            int intValue;
            double doubleValue;
            bool isEmpty;
            Entities.Configuration.PlainFinishesConfig config;
            Entities.Configuration.PlainFinishPrices prices;

            // All four inputs, including the finish combo box, must pass the EbonyHolder check
            // before anything is parsed; otherwise a message box is shown and the config stays
            // unchanged.
            if (EbonyHolder.Invoke(ValueConverter.Invoke(priceFromBox, ValueConverter.Instance01), EbonyHolder.Slot3)
                || EbonyHolder.Invoke(ValueConverter.Invoke(priceToBox, ValueConverter.Instance01), EbonyHolder.Slot3)
                || EbonyHolder.Invoke(ValueConverter.Invoke(priceBox, ValueConverter.Instance01), EbonyHolder.Slot3)
                || EbonyHolder.Invoke(ValueConverter.Invoke(priceFinishComboBox, ValueConverter.Instance01), EbonyHolder.Slot3))
            {
                isEmpty = true;
            }
            else
            {
                isEmpty = false;
            }
            if (isEmpty)
            {
                QuinoaHolder.Invoke((string)ToObject(18568), (string)ToObject(2974), MessageBoxButtons.OK, MessageBoxIcon.Error, QuinoaHolder.Instance);
                return;
            }
            // intValue only receives the output of each range parse. Each failure logs its own
            // string-table message and returns before the config is cloned, so a bad From or To
            // adds no partial row.
            intValue = 0;
            if (!LimeHolder.Invoke(ValueConverter.Invoke(priceFromBox, ValueConverter.Instance01), ref intValue, LimeHolder.Instance))
            {
                LogHelper.Invoke(Localization.StringTable.GetString(18666), LogHelper.Instance);
                return;
            }
            if (!LimeHolder.Invoke(ValueConverter.Invoke(priceToBox, ValueConverter.Instance01), ref intValue, LimeHolder.Instance))
            {
                LogHelper.Invoke(Localization.StringTable.GetString(18730), LogHelper.Instance);
                return;
            }
            doubleValue = 0d;
            // The price is parsed as a double, whereas the range bounds are parsed as integers.
            if (!PebbleHolder.Invoke(ValueConverter.Invoke(priceBox, ValueConverter.Instance01), ref doubleValue, PebbleHolder.Instance))
            {
                LogHelper.Invoke((string)ToObject(18794), LogHelper.Instance);
                return;
            }
            // The row goes into a clone of UpdateConfig's result, so if validateSizes rejects it,
            // CurrentConfig still holds the previous rows.
            config = (Entities.Configuration.PlainFinishesConfig)CloneObject(UpdateConfig());
            prices = new Entities.Configuration.PlainFinishPrices();
            MaplesHolder.Invoke(prices, ValueConverter.Invoke(priceFinishComboBox, ValueConverter.Instance01), MaplesHolder.Slot2);
            // The From and To values are converted again through SingletonHolder087 before being
            // stored, and the price through ZenithHolder.
            UmbelHolder.Invoke(prices, SingletonHolder087.Invoke(ValueConverter.Invoke(priceFromBox, ValueConverter.Instance01), SingletonHolder087.Instance01), UmbelHolder.Slot4);
            UmbelHolder.Invoke(prices, SingletonHolder087.Invoke(ValueConverter.Invoke(priceToBox, ValueConverter.Instance01), SingletonHolder087.Instance01), UmbelHolder.Slot5);
            RiverHolder.Invoke(prices, ZenithHolder.Invoke(ValueConverter.Invoke(priceBox, ValueConverter.Instance01), ZenithHolder.Instance), RiverHolder.Slot6);
            config.Prices.Add(prices);
            // validateSizes receives the whole working config with false; on failure the method
            // returns and the input boxes keep their text for correction.
            if (!validateSizes(config, false))
            {
                return;
            }
            // CurrentConfig receives a further clone rather than the local config itself. IsDirty
            // and SortColumns run only after a successful add.
            CurrentConfig = (Entities.Configuration.PlainFinishesConfig)CloneObject(config);
            IsDirty = true;
            SortColumns();
            // Only the three text boxes get an empty string; the finish combo box keeps its
            // selection for the next row.
            LarchHolder.Invoke(priceFromBox, "", LarchHolder.Instance);
            LarchHolder.Invoke(priceToBox, "", LarchHolder.Instance);
            LarchHolder.Invoke(priceBox, "", LarchHolder.Instance);
        }

        /// <summary>
        /// Works like AddPrice, but the third value is a suggested size stored as text rather than
        /// parsed as a number.
        /// </summary>
        private void AddSize(object sender, EventArgs e)
        {
            int intValue;
            bool isEmpty;
            Entities.Configuration.PlainFinishesConfig config;
            Entities.Configuration.PlainFinishSizes sizes;

            if (EbonyHolder.Invoke(ValueConverter.Invoke(sizeFromBox, ValueConverter.Instance01), EbonyHolder.Slot3)
                || EbonyHolder.Invoke(ValueConverter.Invoke(sizeToBox, ValueConverter.Instance01), EbonyHolder.Slot3)
                || EbonyHolder.Invoke(ValueConverter.Invoke(suggestedSizeBox, ValueConverter.Instance01), EbonyHolder.Slot3)
                || EbonyHolder.Invoke(ValueConverter.Invoke(sizeFinishComboBox, ValueConverter.Instance01), EbonyHolder.Slot3))
            {
                isEmpty = true;
            }
            else
            {
                isEmpty = false;
            }
            if (isEmpty)
            {
                QuinoaHolder.Invoke(Localization.StringTable.GetString(18568), (string)ToObject(2974), MessageBoxButtons.OK, MessageBoxIcon.Error, QuinoaHolder.Instance);
                return;
            }
            intValue = 0;
            if (!LimeHolder.Invoke(ValueConverter.Invoke(sizeFromBox, ValueConverter.Instance01), ref intValue, LimeHolder.Instance))
            {
                LogHelper.Invoke((string)ToObject(18666), LogHelper.Instance);
                return;
            }
            if (!LimeHolder.Invoke(ValueConverter.Invoke(sizeToBox, ValueConverter.Instance01), ref intValue, LimeHolder.Instance))
            {
                LogHelper.Invoke((string)ToObject(18730), LogHelper.Instance);
                return;
            }
            // This repeats the EbonyHolder test on suggestedSizeBox and logs a string-table
            // message before returning.
            if (EbonyHolder.Invoke(ValueConverter.Invoke(suggestedSizeBox, ValueConverter.Instance01), EbonyHolder.Slot3))
            {
                LogHelper.Invoke(Localization.StringTable.GetString(18860), LogHelper.Instance);
                return;
            }
            // As in AddPrice, the new row goes into a clone, so a rejected size leaves
            // CurrentConfig untouched. Sizes use Slot3, Slot6, Slot7 and Slot4 of the same setter
            // helpers.
            config = (Entities.Configuration.PlainFinishesConfig)CloneObject(UpdateConfig());
            sizes = new Entities.Configuration.PlainFinishSizes();
            MaplesHolder.Invoke(sizes, ValueConverter.Invoke(sizeFinishComboBox, ValueConverter.Instance01), MaplesHolder.Slot3);
            UmbelHolder.Invoke(sizes, SingletonHolder087.Invoke(ValueConverter.Invoke(sizeFromBox, ValueConverter.Instance01), SingletonHolder087.Instance01), UmbelHolder.Slot6);
            UmbelHolder.Invoke(sizes, SingletonHolder087.Invoke(ValueConverter.Invoke(sizeToBox, ValueConverter.Instance01), SingletonHolder087.Instance01), UmbelHolder.Slot7);
            MaplesHolder.Invoke(sizes, ValueConverter.Invoke(suggestedSizeBox, ValueConverter.Instance01), MaplesHolder.Slot4);
            config.Sizes.Add(sizes);
            if (!validateSizes(config, false))
            {
                return;
            }
            CurrentConfig = (Entities.Configuration.PlainFinishesConfig)CloneObject(config);
            IsDirty = true;
            SortColumns();
            // The from, to and suggested size boxes are cleared while sizeFinishComboBox keeps its
            // selection.
            LarchHolder.Invoke(sizeFromBox, "", LarchHolder.Instance);
            LarchHolder.Invoke(sizeToBox, "", LarchHolder.Instance);
            LarchHolder.Invoke(suggestedSizeBox, "", LarchHolder.Instance);
        }
    }
}
