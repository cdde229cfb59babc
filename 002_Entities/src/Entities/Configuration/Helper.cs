/*
 * Loads seven XML configuration files from the process's current working directory into static
 * fields the first time the class is used. It also converts between the nested configuration
 * objects and the flat "plain" row lists. Each loader deserializes one file with XmlSerializer. A
 * missing file gives either a fresh default object or null, depending on the loader. The converter
 * pairs flatten prices, finishes, orientations and printers into rows, then rebuild them by
 * grouping rows on printer type or finish name. An exception thrown while loading surfaces as a
 * TypeInitializationException on first access, and the class then stays unusable for the process.
 */
using Entities.Configuration;
using Entities.Enums;
using Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;

namespace Entities.Configuration
{
    public class Helper
    {
        /// <summary>
        /// Null when the printers file is absent. Readonly, so it keeps whatever the static
        /// constructor loaded.
        /// </summary>
        public static readonly Printers Printers;
        /// <summary>
        /// Null when the prices file is absent; PricesConfigToPlainPrices accepts that null and
        /// returns an empty list.
        /// </summary>
        public static readonly Precios Prices;
        /// <summary>
        /// Null when the orientations file is absent; OrientationConfigToPlainOrientation turns
        /// that into an empty list.
        /// </summary>
        public static readonly OrientationConfig OrientationConfiguration;
        /// <summary>
        /// Never null after loading when the file is missing, because LoadFiles falls back to a new
        /// FilesConfig. Unlike the three fields above it is writable, so other code may replace it.
        /// </summary>
        public static FilesConfig FilesConfiguration;
        public static FinishesConfig FinishesConfiguration;
        /// <summary>
        /// Null when the file is absent, unlike the neighbouring writable fields, which fall back
        /// to empty objects.
        /// </summary>
        public static AdvPrintingConfig AdvPrintingConfiguration;
        public static GeneralConfig GeneralConfiguration;

        /// <summary>
        /// Runs once, before the first access to any static member. Loads happen in this order, so
        /// a failure in one loader prevents every later field from being assigned.
        /// </summary>
        static Helper()
        {
            // Paths are built from Directory.GetCurrentDirectory(), so the result depends on where
            // the process was started, not where the assembly lives.
            Printers = LoadPrinters(Path.Combine(Directory.GetCurrentDirectory(), Common.CommonKeys.PRINTERS_CONFIG_FILE));
            Prices = LoadPrices(Path.Combine(Directory.GetCurrentDirectory(), Common.CommonKeys.PRICES_CONFIG_FILE));
            OrientationConfiguration = LoadOrientation(Path.Combine(Directory.GetCurrentDirectory(), Common.CommonKeys.ORIENTATIONS_CONFIG_FILE));
            FilesConfiguration = LoadFiles(Path.Combine(Directory.GetCurrentDirectory(), Common.CommonKeys.FILES_CONFIG_FILE));
            FinishesConfiguration = LoadFinishes(Path.Combine(Directory.GetCurrentDirectory(), Common.CommonKeys.FINISHES_CONFIG_FILE));
            AdvPrintingConfiguration = LoadAdvPrinting(Path.Combine(Directory.GetCurrentDirectory(), Common.CommonKeys.ADV_PRINTING_CONFIG_FILE));
            GeneralConfiguration = LoadGeneral(Path.Combine(Directory.GetCurrentDirectory(), Common.CommonKeys.GENERAL_CONFIG_FILE));
        }

        #region Loaders

        /// <summary>
        /// The path arrives as object and is cast to string. A non-string argument throws
        /// InvalidCastException at the File.Exists check.
        /// </summary>
        private static GeneralConfig LoadGeneral(object e)
        {
            if (!File.Exists((string)e))
            {
                // A missing file yields a default GeneralConfig rather than null, so callers can
                // read GeneralConfiguration without a null check.
                return new GeneralConfig();
            }

            GeneralConfig generalConfig = null;

            using (FileStream f = IO.OpenFile((string)e))
            {
                try
                {
                    System.Xml.Serialization.XmlSerializer i = new System.Xml.Serialization.XmlSerializer(typeof(GeneralConfig));
                    generalConfig = i.Deserialize(f) as GeneralConfig;
                }
                finally
                {
                    if (f != null)
                        f.Close();
                }
            }
            return generalConfig;
        }

        private static AdvPrintingConfig LoadAdvPrinting(object e)
        {
            AdvPrintingConfig printingConfig = null;
            if (!File.Exists((string)e))
            {

                // Unlike LoadGeneral, a missing file yields null here, so AdvPrintingConfiguration
                // must be null-checked by its users.
                return null;
            }

            using (FileStream file = IO.OpenFile((string)e))
            {
                try
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer((typeof(AdvPrintingConfig)));
                    printingConfig = serializer.Deserialize(file) as AdvPrintingConfig;
                }
                finally
                {
                    if (file != null)
                        file.Close();
                }
            }
            return printingConfig;

        }

        /// <summary>
        /// Starts from an empty FinishesConfig, so a missing file returns that empty object.
        /// Deserialization errors are not caught here and propagate to the static constructor.
        /// </summary>
        private static FinishesConfig LoadFinishes(object e)
        {
            FinishesConfig finishes = new FinishesConfig();
            if (File.Exists((string)e))
            {
                using (FileStream file = IO.OpenFile((string)e))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FinishesConfig));
                    finishes = serializer.Deserialize(file) as FinishesConfig;
                }
            }
            return finishes;
        }

        /// <summary>
        /// Returns null when the file is missing. Only the Deserialize call can replace that null.
        /// </summary>
        private static OrientationConfig LoadOrientation(object e)
        {
            OrientationConfig orientation = null;
            if (File.Exists((string)e))
            {
                using (FileStream file = IO.OpenFile((string)e))
                {
                    try
                    {
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer((typeof(OrientationConfig)));
                        orientation = serializer.Deserialize(file) as OrientationConfig;
                    }
                    finally
                    {
                        if (file != null)
                            file.Close();
                    }
                }
            }

            return orientation;

        }

        /// <summary>
        /// A missing file returns null, not an empty Printers, so PrintersToPlainPrintersConfig's
        /// null check matters.
        /// </summary>
        private static Printers LoadPrinters(object e)
        {
            Printers printers = null;
            if (!File.Exists((string)e))
            {
                return printers;
            }
            using (FileStream files = IO.OpenFile((string)e))
            {
                try
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer((typeof(Printers)));
                    printers = serializer.Deserialize(files) as Printers;
                }
                finally
                {
                    if (files != null)
                        files.Close();
                }
            }
            return printers;
        }

        /// <summary>
        /// Same null-on-missing behaviour as LoadPrinters; the XML root type is Precios.
        /// </summary>
        private static Precios LoadPrices(object e)
        {
            Precios precios = null;

            if (!File.Exists((string)e))
            {
                return precios;
            }
            using (FileStream file = IO.OpenFile((string)e))
            {
                try
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer((typeof(Precios)));
                    precios = serializer.Deserialize(file) as Precios;
                }
                finally
                {
                    if (file != null)
                        file.Close();
                }
            }
            return precios;
        }

        /// <summary>
        /// Falls back to a new FilesConfig, matching LoadGeneral and LoadFinishes rather than the
        /// null-returning loaders.
        /// </summary>
        private static FilesConfig LoadFiles(object e)
        {
            FilesConfig filesConfig = new FilesConfig();

            if (!File.Exists((string)e))
            {
                return filesConfig;
            }
            using (FileStream files = IO.OpenFile((string)e))
            {
                try
                {
                    System.Xml.Serialization.XmlSerializer serialize = new System.Xml.Serialization.XmlSerializer((typeof(FilesConfig)));
                    filesConfig = serialize.Deserialize(files) as FilesConfig;
                }
                finally
                {
                    if (files != null)
                        files.Close();
                }
            }
            return filesConfig;
        }

        #endregion

        #region PricesConfig...

        /// <summary>
        /// Produces one flat row per price range, tagged with its printer type. Example: two
        /// printer types holding 3 and 2 ranges give 5 rows. A null Precios or null TipoImpresora
        /// gives an empty list. Each entry's PrintingPricesRange must be non-null, or ForEach
        /// throws.
        /// </summary>
        internal static List<PlainPricesConfig> PricesConfigToPlainPrices(Precios precios)
        {
            List<PlainPricesConfig> plainPricesList = new List<PlainPricesConfig>();
            if (precios != null && precios.TipoImpresora != null)
            {
                for (int i = 0; i < precios.TipoImpresora.Count(); i++)
                {
                    // The lambda captures i, which is safe here because List.ForEach runs
                    // synchronously within the same loop iteration.
                    precios.TipoImpresora[i].PrintingPricesRange.ForEach(pr =>
                    {
                        plainPricesList.Add(new PlainPricesConfig
                        {
                            PrinterType = precios.TipoImpresora[i].Value,
                            From = pr.From,
                            To = pr.To,
                            PriceOneFace = pr.PriceOneFace,
                            PriceTwoFaces = pr.PriceTwoFaces
                        });
                    });
                }
            }

            return plainPricesList;
        }

        /// <summary>
        /// Inverse of PricesConfigToPlainPrices: groups flat rows back under one TipoImpresora per
        /// distinct PrinterType. Example: rows A(1–100), B(1–50), A(101–500) rebuild into A with
        /// two ranges and B with one. A null list throws from Select.
        /// </summary>
        internal static Precios PlainPricesToPricesConfig(List<PlainPricesConfig> precios)
        {
            Precios structuredPrices = new Precios();
            structuredPrices.TipoImpresora = new List<TipoImpresora>();

            var distinctPrinterTypes = precios.Select(x => x.PrinterType).Distinct().ToList();
            foreach (var printerType in distinctPrinterTypes)
            {
                TipoImpresora tipoImpresora = new TipoImpresora();
                tipoImpresora.Value = printerType;
                tipoImpresora.PrintingPricesRange = new List<PrintingPricesRange>();

                // Rescans the whole list for each printer type. Rows keep their original relative
                // order inside each group.
                var prices = precios.Where(p => p.PrinterType == printerType).ToList();

                prices.ForEach(pt =>
                {
                    tipoImpresora.PrintingPricesRange.Add(new PrintingPricesRange
                    {
                        From = pt.From,
                        To = pt.To,
                        PriceOneFace = pt.PriceOneFace,
                        PriceTwoFaces = pt.PriceTwoFaces
                    });
                });

                structuredPrices.TipoImpresora.Add(tipoImpresora);
            }

            return structuredPrices;
        }

        #endregion

        #region FinishesConfig...

        /// <summary>
        /// Flattens every finish into separate size rows and price rows, each carrying the finish
        /// name so they can be regrouped later. A null input returns a new, empty
        /// PlainFinishesConfig.
        /// </summary>
        internal static PlainFinishesConfig FinishesConfigToPlainFinishes(FinishesConfig finishes)
        {
            PlainFinishesConfig plainFinishes = new PlainFinishesConfig();

            if (finishes == null)
            {
                return plainFinishes;
            }

            // Each finish's Sizes and Prices must be non-null for the ForEach calls to succeed.
            foreach (Finish finish in finishes.Finishes)
            {
                finish.Sizes.ForEach(f =>
                {
                    plainFinishes.Sizes.Add(new PlainFinishSizes
                    {
                        FinishName = finish.Name,
                        From = f.From,
                        To = f.To,
                        SuggestedFinishSize = f.SuggestedFinishSize
                    });
                });

                finish.Prices.ForEach(f =>
                {
                    plainFinishes.Prices.Add(new PlainFinishPrices
                    {
                        FinishName = finish.Name,
                        From = f.From,
                        To = f.To,
                        Price = f.Price
                    });
                });
            }

            return plainFinishes;
        }

        /// <summary>
        /// Rebuilds one Finish per distinct name found in either the price rows or the size rows.
        /// Example: prices for "X" and sizes for "X" and "Y" produce finishes X and Y. Y gets sizes
        /// but no price entries. A null argument throws.
        /// </summary>
        internal static FinishesConfig PlainFinishesToFinishesConfig(PlainFinishesConfig finishes)
        {
            FinishesConfig structuredFinishes = new FinishesConfig();

            List<string> FinishesNames = new List<string>();
            // Price names are collected before size names, so names seen only in sizes come after
            // all names that have prices.
            finishes.Prices.ForEach(x => FinishesNames.Add(x.FinishName));
            finishes.Sizes.ForEach(x => FinishesNames.Add(x.FinishName));
            FinishesNames = FinishesNames.Distinct().ToList();

            foreach (string finishName in FinishesNames)
            {
                Finish finish = new Finish();
                finish.Name = finishName;

                List<PlainFinishSizes> sizes = finishes.Sizes.Where(x => x.FinishName == finishName).ToList();
                sizes.ForEach(s =>
                {
                    finish.Sizes.Add(new Entities.Configuration.FinishSize
                    {
                        From = s.From,
                        To = s.To,
                        SuggestedFinishSize = s.SuggestedFinishSize
                    });
                });

                List<PlainFinishPrices> prices = finishes.Prices.Where(x => x.FinishName == finishName).ToList();
                prices.ForEach(p =>
                {
                    finish.Prices.Add(new FinishPrice
                    {
                        From = p.From,
                        To = p.To,
                        Price = p.Price
                    });
                });

                structuredFinishes.Finishes.Add(finish);
            }
            return structuredFinishes;
        }

        #endregion

        #region Orientations...

        /// <summary>
        /// Maps each orientation to a plain row: Landscape becomes Horizontal, and every other
        /// value becomes Vertical. Pagesperpage is not copied in this direction. A null config
        /// gives an empty list.
        /// </summary>
        internal static List<PlainOrientationConfig> OrientationConfigToPlainOrientation(OrientationConfig orientation)
        {
            List<PlainOrientationConfig> ptList = new List<PlainOrientationConfig>();
            if (orientation != null)
            {
                // Orientations must be non-null when the config itself is non-null, or ForEach
                // throws.
                orientation.Orientations.ForEach((o => ptList.Add(new PlainOrientationConfig()
                {
                    Cols = o.Cols,
                    Rows = o.Rows,
                    DestinationOrientation = o.DestinationOrientation == OrientationEnum.Landscape ? PlainOrientationEnum.Horizontal : PlainOrientationEnum.Vertical,
                    OriginalOrientation = o.OriginalOrientation == OrientationEnum.Landscape ? PlainOrientationEnum.Horizontal : PlainOrientationEnum.Vertical,

                })));
            }
            return ptList;


        }

        /// <summary>
        /// Reverse mapping: Horizontal becomes Landscape, and anything else becomes Portrait.
        /// Pagesperpage is converted to its string form. A null list yields a config with an empty
        /// Orientations list, not null.
        /// </summary>
        internal static OrientationConfig PlainOrientationsToOrientationConfig(List<PlainOrientationConfig> orientations)
        {
            OrientationConfig orientation = new OrientationConfig();
            orientation.Orientations = new List<Orientation>();
            if (orientations != null)
            {
                orientations.ForEach(o =>
                {
                    orientation.Orientations.Add(new Orientation()
                    {
                        Cols = o.Cols,
                        Rows = o.Rows,
                        DestinationOrientation = o.DestinationOrientation == PlainOrientationEnum.Horizontal ? OrientationEnum.Landscape : OrientationEnum.Portrait,
                        OriginalOrientation = o.OriginalOrientation == PlainOrientationEnum.Horizontal ? OrientationEnum.Landscape : OrientationEnum.Portrait,
                        Pagesperpage = o.Pagesperpage.ToString(),

                    });
                });
            }
            return orientation;
        }

        #endregion

        #region Printers...

        /// <summary>
        /// Copies the five printer properties one-to-one into plain rows. A null Printers returns
        /// an empty list.
        /// </summary>
        internal static List<PlainPrintersConfig> PrintersToPlainPrintersConfig(Printers printers)
        {
            List<PlainPrintersConfig> plainPrinters = new List<PlainPrintersConfig>();
            if (printers != null)
            {

                printers.printers.ForEach(o =>
                {
                    plainPrinters.Add(new PlainPrintersConfig()
                    {

                        IsColorPrinter = o.IsColorPrinter,
                        LandscapeDuplex = o.LandscapeDuplex,
                        PortraitDuplex = o.PortraitDuplex,
                        RealName = o.RealName,
                        VisibleName = o.VisibleName,
                    });
                });


            }
            return plainPrinters;
        }

        /// <summary>
        /// Builds a Printers whose list is always initialized, even for null input, so callers can
        /// iterate it directly.
        /// </summary>
        internal static Printers PlainPrintersConfigToPrinters(List<PlainPrintersConfig> printers)
        {
            Printers printer = new Printers();
            printer.printers = new List<Printer>();
            if (printers != null)
            {
                printers.ForEach(o =>
                {
                    printer.printers.Add(new Printer()
                    {
                        IsColorPrinter = o.IsColorPrinter,
                        LandscapeDuplex = o.LandscapeDuplex,
                        PortraitDuplex = o.PortraitDuplex,
                        RealName = o.RealName,
                        VisibleName = o.VisibleName,
                    });
                });
                return printer;
            }
            return printer;
        }

        #endregion    

    }

}
