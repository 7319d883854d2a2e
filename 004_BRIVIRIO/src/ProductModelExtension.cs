/*
 * Maps each ProductModel to its display ID and back, and answers per-model questions: port, fan
 * and memory counts, resolution index lists, EDID table layouts, and MSD-62 pin and port numbers.
 * The methods keep no state and can be called in any order. The resolution lists pass selected
 * indexes to FDXResolution.Create for LANLAREL models and to FDX2Resolution.Create for FDX-S
 * models. For FDX-S models, a version string decides which index set is used, and
 * GetResolutionValuesExceptAuto reuses GetResolutionValues for those models. Count methods return
 * 0 for models they do not list. ID, resolution, EDID and pin methods throw ArgumentException
 * instead.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRIVIRIO
{
    /// <summary>
    /// Extension methods that describe each ProductModel: its text ID, port, fan and memory counts,
    /// resolution lists, EDID tables and MSD-62 series control pins. Several methods test enum
    /// ranges such as FDX_S16U..FDX_S64, so these depend on the declared order of ProductModel
    /// members; reordering the enum changes which models those ranges cover.
    /// </summary>
    public static class ProductModelExtension
    {
        /// <summary>
        /// Each case returns a fixed hyphenated text. Parse recognises exactly these strings, so
        /// ToID and Parse round-trip for every member listed here.
        /// </summary>
        public static string ToID(this ProductModel model)
        {
            string id = string.Empty;

            switch (model)
            {
                case ProductModel.MSD_EX32:
                    id = "MSD-EX32";
                    break;
                case ProductModel.MSD_701UHD:
                    id = "MSD-701UHD";
                    break;
                case ProductModel.MSD_702UHD:
                    id = "MSD-702UHD";
                    break;
                case ProductModel.MSD_801UHD:
                    id = "MSD-801UHD";
                    break;
                case ProductModel.MSD_802UHD:
                    id = "MSD-802UHD";
                    break;
                case ProductModel.MSD_6203:
                    id = "MSD-6203";
                    break;
                case ProductModel.MSD_6204:
                    id = "MSD-6204";
                    break;
                case ProductModel.MSD_6206:
                    id = "MSD-6206";
                    break;
                case ProductModel.MSD_6208:
                    id = "MSD-6208";
                    break;
                case ProductModel.FDX_12UHD:
                    id = "FDX-12UHD";
                    break;
                case ProductModel.FDX_32UHD:
                    id = "FDX-32UHD";
                    break;
                case ProductModel.FDX_16:
                    id = "FDX-16";
                    break;
                case ProductModel.FDX_32:
                    id = "FDX-32";
                    break;
                case ProductModel.FDX_64:
                    id = "FDX-64";
                    break;
                case ProductModel.LANLAREL_01UHD:
                    id = "LANLAREL-01UHD";
                    break;
                case ProductModel.LANLAREL_01HD:
                    id = "LANLAREL-01HD";
                    break;
                case ProductModel.MSD_402:
                    id = "MSD-402";
                    break;
                case ProductModel.MSD_804FD:
                    id = "MSD-804FD";
                    break;
                case ProductModel.MSD_5401:
                    id = "MSD-5401";
                    break;
                case ProductModel.MSD_5402:
                    id = "MSD-5402";
                    break;
                case ProductModel.MSD_5403:
                    id = "MSD-5403";
                    break;
                case ProductModel.MSD_5404:
                    id = "MSD-5404";
                    break;
                case ProductModel.MSD_7201:
                    id = "MSD-7201";
                    break;
                case ProductModel.MSD_7202:
                    id = "MSD-7202";
                    break;
                case ProductModel.MSD_7203:
                    id = "MSD-7203";
                    break;
                case ProductModel.MSD_7204:
                    id = "MSD-7204";
                    break;
                case ProductModel.IMP_400UHD:
                    id = "IMP-400UHD";
                    break;
                case ProductModel.ICP_9401:
                    id = "ICP-9401";
                    break;
                // The text here does not follow the member name. Parse maps "NJR-CTB" back to
                // OBLANOR_CTB, so both switches must change together.
                case ProductModel.OBLANOR_CTB:
                    id = "NJR-CTB";
                    break;
                case ProductModel.FDX_S16:
                    id = "FDX-S16";
                    break;
                case ProductModel.FDX_S16U:
                    id = "FDX-S16U";
                    break;
                case ProductModel.FDX_S32:
                    id = "FDX-S32";
                    break;
                case ProductModel.FDX_S32U:
                    id = "FDX-S32U";
                    break;
                case ProductModel.FDX_S08:
                    id = "FDX-S08";
                    break;
                case ProductModel.FDX_S08U:
                    id = "FDX-S08U";
                    break;
                case ProductModel.FDX_S64:
                    id = "FDX-S64";
                    break;
                case ProductModel.FDX_S64U:
                    id = "FDX-S64U";
                    break;
                // Unlike the count methods below, an unlisted model is an error here, not a
                // default value.
                default:
                    throw new ArgumentException();
            }

            return id;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "msd-6203" or a string with surrounding spaces
        /// is rejected. A null text matches no case and reaches the default branch.
        /// </summary>
        public static ProductModel Parse(string text)
        {
            switch (text)
            {
                case "MSD-EX32":
                    return ProductModel.MSD_EX32;
                case "MSD-701UHD":
                    return ProductModel.MSD_701UHD;
                case "MSD-702UHD":
                    return ProductModel.MSD_702UHD;
                case "MSD-801UHD":
                    return ProductModel.MSD_801UHD;
                case "MSD-802UHD":
                    return ProductModel.MSD_802UHD;
                case "MSD-6203":
                    return ProductModel.MSD_6203;
                case "MSD-6204":
                    return ProductModel.MSD_6204;
                case "MSD-6206":
                    return ProductModel.MSD_6206;
                case "MSD-6208":
                    return ProductModel.MSD_6208;
                case "FDX-12UHD":
                    return ProductModel.FDX_12UHD;
                case "FDX-32UHD":
                    return ProductModel.FDX_32UHD;
                case "FDX-16":
                    return ProductModel.FDX_16;
                case "FDX-32":
                    return ProductModel.FDX_32;
                case "FDX-64":
                    return ProductModel.FDX_64;
                case "LANLAREL-01UHD":
                    return ProductModel.LANLAREL_01UHD;
                case "LANLAREL-01HD":
                    return ProductModel.LANLAREL_01HD;
                case "MSD-402":
                    return ProductModel.MSD_402;
                case "MSD-804FD":
                    return ProductModel.MSD_804FD;
                case "MSD-5401":
                    return ProductModel.MSD_5401;
                case "MSD-5402":
                    return ProductModel.MSD_5402;
                case "MSD-5403":
                    return ProductModel.MSD_5403;
                case "MSD-5404":
                    return ProductModel.MSD_5404;
                case "MSD-7201":
                    return ProductModel.MSD_7201;
                case "MSD-7202":
                    return ProductModel.MSD_7202;
                case "MSD-7203":
                    return ProductModel.MSD_7203;
                case "MSD-7204":
                    return ProductModel.MSD_7204;
                case "IMP-400UHD":
                    return ProductModel.IMP_400UHD;
                case "ICP-9401":
                    return ProductModel.ICP_9401;
                // This is the inverse of the special case in ToID.
                case "NJR-CTB":
                    return ProductModel.OBLANOR_CTB;
                case "FDX-S16":
                    return ProductModel.FDX_S16;
                case "FDX-S16U":
                    return ProductModel.FDX_S16U;
                case "FDX-S32":
                    return ProductModel.FDX_S32;
                case "FDX-S32U":
                    return ProductModel.FDX_S32U;
                case "FDX-S08":
                    return ProductModel.FDX_S08;
                case "FDX-S08U":
                    return ProductModel.FDX_S08U;
                case "FDX-S64":
                    return ProductModel.FDX_S64;
                case "FDX-S64U":
                    return ProductModel.FDX_S64U;
                // Any unknown text throws instead of returning a fallback model.
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Returns the input count for the models listed and 0 for every other model, so a 0 can
        /// mean either no inputs or no data. For example, MSD_701UHD and FDX_16 both return 0.
        /// Callers that divide by this value or size arrays from it need to handle the 0 case.
        /// </summary>
        public static int Input(this ProductModel model)
        {
            int value = 0;

            switch(model)
            {
                case ProductModel.MSD_6203:
                    value = 8;
                    break;
                case ProductModel.MSD_6204:
                    value = 8;
                    break;
                case ProductModel.MSD_6206:
                    value = 8;
                    break;
                case ProductModel.MSD_6208:
                    value = 8;
                    break;
                case ProductModel.MSD_EX32:
                    value = 32;
                    break;
                case ProductModel.LANLAREL_01HD:
                    value = 1;
                    break;
                case ProductModel.LANLAREL_01UHD:
                    value = 1;
                    break;
                case ProductModel.FDX_S16:
                    value = 16;
                    break;
                case ProductModel.FDX_S16U:
                    value = 16;
                    break;
                case ProductModel.FDX_S32:
                    value = 32;
                    break;
                case ProductModel.FDX_S32U:
                    value = 32;
                    break;
                case ProductModel.FDX_S08:
                    value = 8;
                    break;
                case ProductModel.FDX_S08U:
                    value = 8;
                    break;
                case ProductModel.FDX_S64:
                    value = 64;
                    break;
                case ProductModel.FDX_S64U:
                    value = 64;
                    break;
                // Unlisted models keep the initial 0 rather than throwing.
                default:
                    break;
            }

            return value;
        }

        /// <summary>
        /// Pairs with Input. The MSD-62 models all have 8 inputs here, but their outputs follow the
        /// last digit of the ID: 6203 gives 3 and 6208 gives 8. The LANLAREL and FDX-S models
        /// return the same number for inputs and outputs.
        /// </summary>
        public static int Output(this ProductModel model)
        {
            int value = 0;

            switch (model)
            {
                case ProductModel.MSD_6203:
                    value = 3;
                    break;
                case ProductModel.MSD_6204:
                    value = 4;
                    break;
                case ProductModel.MSD_6206:
                    value = 6;
                    break;
                case ProductModel.MSD_6208:
                    value = 8;
                    break;
                case ProductModel.MSD_EX32:
                    value = 32;
                    break;
                case ProductModel.LANLAREL_01HD:
                    value = 1;
                    break;
                case ProductModel.LANLAREL_01UHD:
                    value = 1;
                    break;
                case ProductModel.FDX_S16:
                    value = 16;
                    break;
                case ProductModel.FDX_S16U:
                    value = 16;
                    break;
                case ProductModel.FDX_S32:
                    value = 32;
                    break;
                case ProductModel.FDX_S32U:
                    value = 32;
                    break;
                case ProductModel.FDX_S08:
                    value = 8;
                    break;
                case ProductModel.FDX_S08U:
                    value = 8;
                    break;
                case ProductModel.FDX_S64:
                    value = 64;
                    break;
                case ProductModel.FDX_S64U:
                    value = 64;
                    break;

                default:
                    break;
            }

            return value;
        }

        /// <summary>
        /// Only the eight FDX-S models return a nonzero fan count. The 8- and 16-channel models
        /// return 4, the 32-channel models 5 and the 64-channel models 10, with or without the U
        /// suffix.
        /// </summary>
        public static int Fan(this ProductModel model)
        {
            int value = 0;

            switch (model)
            {
                case ProductModel.FDX_S16:
                    value = 4;
                    break;
                case ProductModel.FDX_S16U:
                    value = 4;
                    break;
                case ProductModel.FDX_S32:
                    value = 5;
                    break;
                case ProductModel.FDX_S32U:
                    value = 5;
                    break;
                case ProductModel.FDX_S08:
                    value = 4;
                    break;
                case ProductModel.FDX_S08U:
                    value = 4;
                    break;
                case ProductModel.FDX_S64:
                    value = 10;
                    break;
                case ProductModel.FDX_S64U:
                    value = 10;
                    break;
                default:
                    break;
            }

            return value;
        }

        /// <summary>
        /// Returns 12 slots for the MSD-62 series, 32 for MSD-EX32, 16 for the LANLAREL models and
        /// 32 for every FDX-S model. Any other model returns 0.
        /// </summary>
        public static int PresetMemory(this ProductModel model)
        {
            int value = 0;

            switch (model)
            {
                case ProductModel.MSD_6203:
                    value = 12;
                    break;
                case ProductModel.MSD_6204:
                    value = 12;
                    break;
                case ProductModel.MSD_6206:
                    value = 12;
                    break;
                case ProductModel.MSD_6208:
                    value = 12;
                    break;
                case ProductModel.MSD_EX32:
                    value = 32;
                    break;

                case ProductModel.LANLAREL_01HD:
                    value = 16;
                    break;

                case ProductModel.LANLAREL_01UHD:
                    value = 16;
                    break;

                // These cases are listed by name, so this switch does not depend on the enum order
                // that the range tests elsewhere in this class rely on.
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    value = 32;
                    break;

                default:
                    break;
            }

            return value;
        }

        /// <summary>
        /// Returns 32 only for models in the FDX_S16U..FDX_S64 enum range, and 0 for all others.
        /// </summary>
        public static int CrossPointMemory(this ProductModel model)
        {
            int value = 0;

            // This range test depends on FDX_S16U and FDX_S64 bounding the FDX-S members in the
            // enum.
            if (ProductModel.FDX_S16U <= model && model <= ProductModel.FDX_S64)
            {
                value = 32;
            }

            return value;
        }

        /// <summary>
        /// Returns 1 for models in FDX_S16U..FDX_S08, 2 for FDX_S64U..FDX_S64, and 0 otherwise.
        /// Correct results require the 8-, 16- and 32-channel FDX-S members to sit before FDX_S64U
        /// in the enum.
        /// </summary>
        public static int AudioBoardCount(this ProductModel model)
        {
            int count = 0;

            if (ProductModel.FDX_S16U <= model && model <= ProductModel.FDX_S08)
            {
                count = 1;
            }
            else if (ProductModel.FDX_S64U <= model && model <= ProductModel.FDX_S64)
            {
                count = 2;
            }

            return count;
        }

        /// <summary>
        /// Number of backup memory types: 10 for the LANLAREL models, 16 for the FDX-S range, and 0 for
        /// all others.
        /// </summary>
        public static int BackupMemoryTypeCount(this ProductModel model)
        {
            int count = 0;

            switch (model)
            {
                case ProductModel.LANLAREL_01HD:
                    count = 10;
                    break;
                case ProductModel.LANLAREL_01UHD:
                    count = 10;
                    break;
                default:
                    // The LANLAREL cases are handled before this range test, so the test only
                    // decides between 16 and 0 for the remaining models.
                    if (ProductModel.FDX_S16U <= model && model <= ProductModel.FDX_S64)
                    {
                        count = 16;
                    }
                    break;
            }

            return count;
        }

        /// <summary>
        /// Default resolution type in auto mode. LANLAREL-01UHD returns the 4096-wide 2160p type here,
        /// while DefaultResolutionByAuto returns HD2160p_59 for the same model. Models outside LANLAREL
        /// and FDX-S throw.
        /// </summary>
        public static ResolutionType DefaultTypeInAuto(this ProductModel model)
        {
            switch (model)
            {
                case ProductModel.LANLAREL_01HD:
                    return ResolutionType.HD1080p_59;
                case ProductModel.LANLAREL_01UHD:
                    return ResolutionType.HD2160p_4096_59;
                default:
                    break;
            }

            // The explicit LANLAREL cases return first, and this range test catches all FDX-S
            // models with a single value.
            if (ProductModel.FDX_S16U <= model && model <= ProductModel.FDX_S64)
            {
                return ResolutionType.HD1080p_59; 
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// Builds the selectable resolution list by index. The index is passed to
        /// FDXResolution.Create or FDX2Resolution.Create, so each skip below removes one index from
        /// the list. Models outside LANLAREL and FDX-S throw ArgumentException.
        /// </summary>
        public static List<Resolution> GetResolutionValues(this ProductModel model, string version = "1.00")
        {
            var list = new List<Resolution>();

            switch (model)
            {
                case ProductModel.LANLAREL_01HD:

                    // The LANLAREL loop starts at 0, so index 0 is included.
                    // GetResolutionValuesExceptAuto starts at 1 and leaves index 0 out.
                    for (int i = 0; i <= 49; i++)
                    {
                        // For LANLAREL-01HD, indexes 28-39 are skipped, along with 42, 45, 47 and 49.
                        if (27 < i && i < 40) continue;
                        switch (i)
                        {
                            case 42:
                            case 45:
                            case 47:
                            case 49:
                                continue;
                            default:
                                break;
                        }

                        list.Add(FDXResolution.Create(model, i));
                    }

                    break;

                case ProductModel.LANLAREL_01UHD:

                    // This yields 39 entries: indexes 0-27, 30 and 40-49.
                    for (int i = 0; i <= 49; i++)
                    {
                        // For LANLAREL-01UHD, indexes 28-29 and 31-39 are skipped, so 30 and all of
                        // 40-49 remain.
                        if (27 < i && i < 30) continue;
                        if (30 < i && i < 40) continue;

                        list.Add(FDXResolution.Create(model, i));
                    }

                    break;

                default:
                    {
                        // Models outside the FDX-S range fall through to the throw below, so MSD
                        // and other models never get an empty list.
                        if (ProductModel.FDX_S16U <= model && model <= ProductModel.FDX_S64)
                        {
                            // The version string decides which FDX-S index set is used. The
                            // comparison is strict, so a converted value of exactly 1.05 takes the
                            // older set in the else branch.
                            var value = VersionHelper.ConvertValue(version);

                            if (1.05 < value)
                            {
                                // The newer set keeps 45 indexes: 1, 3-27, 33, 35, 37, 50-57 and
                                // 60-67. Index 2 is always left out, and so are 28-32, 34, 36,
                                // 38-49, 58 and 59.
                                for (int i = 1; i <= 67; i++)
                                {
                                    if (i == 2) continue;
                                    if (27 < i && i < 33) continue;

                                    switch (i)
                                    {
                                        case 34:
                                        case 36:
                                            continue;
                                        default:
                                            break;
                                    }
                                    if (37 < i && i < 50) continue;
                                    if (57 < i && i < 60) continue;

                                    list.Add(FDX2Resolution.Create(model, i, false));
                                }
                            }
                            else
                            {
                                // The older set keeps 36 indexes: 1, 3-27, 50, 52, 53, 55, 56, 60,
                                // 62, 63, 65 and 66. This loop stops at 66, so index 67 is only
                                // offered by the newer set.
                                for (int i = 1; i <= 66; i++)
                                {
                                    if (i == 2) continue;
                                    if (27 < i && i < 50) continue;

                                    switch (i)
                                    {
                                        case 51:
                                        case 54:
                                            continue;
                                        default:
                                            break;
                                    }
                                    if (56 < i && i < 60) continue;
                                    switch (i)
                                    {
                                        case 61:
                                        case 64:
                                            continue;
                                        default:
                                            break;
                                    }

                                    list.Add(FDX2Resolution.Create(model, i, false));
                                }
                            }

                            // This break leaves the switch only after an FDX-S list has been
                            // built. Any other model reaches the throw on the next line.
                            break;
                        }
                        // This branch is reached for every model other than the two LANLAREL
                        // models and the FDX-S range, including the MSD series.
                        throw new ArgumentException();
                    }
            }

            return list;
        }


        /// <summary>
        /// Lists the 2K subset for FDX-S models only. LANLAREL and all other models throw, unlike
        /// GetResolutionValues, which accepts LANLAREL.
        /// </summary>
        public static List<Resolution> Get2KResolutionValues(this ProductModel model, string version = "1.00")
        {
            var list = new List<Resolution>();

            if (ProductModel.FDX_S16U <= model && model <= ProductModel.FDX_S64)
            {
                var value = VersionHelper.ConvertValue(version);

                // The same strict version threshold as in GetResolutionValues is used, so the two
                // lists switch index sets together.
                if (1.05 < value)
                {
                    // Indexes 1-27 without 2, 18 and 19 give 24 entries in both branches.
                    for (int i = 1; i <= 27; i++)
                    {
                        switch (i)
                        {
                            case 2:
                            case 18:
                            case 19:
                                continue;
                            default:
                                break;
                        }
                        
                        list.Add(FDX2Resolution.Create(model, i, false));
                    }

                    // Only the newer set appends indexes 33, 35 and 37, bringing it to 27 entries.
                    // The older full list in GetResolutionValues does not offer these indexes at
                    // all.
                    list.Add(FDX2Resolution.Create(model, 33, false));
                    list.Add(FDX2Resolution.Create(model, 35, false));
                    list.Add(FDX2Resolution.Create(model, 37, false));
                }
                else
                {
                    for (int i = 1; i <= 27; i++)
                    {
                        switch (i)
                        {
                            case 2:
                            case 18:
                            case 19:
                                continue;
                            default:
                                break;
                        }

                        list.Add(FDX2Resolution.Create(model, i, false));
                    }
                }
            }
            else
            {
                throw new ArgumentException();
            }

            return list;
        }

        /// <summary>
        /// Same index sets as GetResolutionValues, but the LANLAREL loops start at 1, which drops index
        /// 0.
        /// </summary>
        public static List<Resolution> GetResolutionValuesExceptAuto(this ProductModel model, string version = "1.00")
        {
            var list = new List<Resolution>();

            switch (model)
            {
                case ProductModel.LANLAREL_01HD:

                    // Starting at 1 gives 33 entries for LANLAREL-01HD. Apart from index 0, the
                    // skip rules must match those in GetResolutionValues.
                    for (int i = 1; i <= 49; i++)
                    {
                        if (27 < i && i < 40) continue;
                        switch (i)
                        {
                            case 42:
                            case 45:
                            case 47:
                            case 49:
                                continue;
                            default:
                                break;
                        }

                        list.Add(FDXResolution.Create(model, i));
                    }

                    break;

                case ProductModel.LANLAREL_01UHD:

                    // Starting at 1 gives 38 entries for LANLAREL-01UHD. The skips for 28-29 and
                    // 31-39 repeat those in GetResolutionValues.
                    for (int i = 1; i <= 49; i++)
                    {
                        if (27 < i && i < 30) continue;
                        if (30 < i && i < 40) continue;

                        list.Add(FDXResolution.Create(model, i));
                    }

                    break;

                default:
                    {
                        if (ProductModel.FDX_S16U <= model && model <= ProductModel.FDX_S64)
                        {
                            // For FDX-S this calls GetResolutionValues with the same version,
                            // so the index set chosen by that version is
                            // used. This call adds nothing extra for FDX-S, because those lists
                            // already start at 1.
                            var resolutions = model.GetResolutionValues(version);
                            list.AddRange(resolutions);
                            break;
                        }
                        // This matches the error behaviour of GetResolutionValues for unsupported
                        // models.
                        throw new ArgumentException();
                    }
            }

            return list;
        }

        /// <summary>
        /// Maps consecutive list positions, starting at 0, to EDID data values. For LANLAREL-01UHD,
        /// positions 0-23 map to 0-23 and positions 24-29 map to 40-45.
        /// </summary>
        public static Dictionary<int, int> GetEDIDDataValueTable(this ProductModel model)
        {
            // The keys are always 0 up to Count-1 with no gaps, because index is advanced only
            // when an entry is added. Skipped values therefore shift the later positions down
            // instead of leaving holes.
            var dic = new Dictionary<int, int>();

            var index = 0;
            var value = 0;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                    // Position 24 holds 40 and position 29 holds 45, giving 30 entries in total.
                    for (int i = 0; i <= 23; i++)
                    {
                        value = i;

                        dic.Add(index, value);
                        index++;
                    }
                    for (int i = 0; i <= 5; i++)
                    {
                        value = i + 40;

                        dic.Add(index, value);
                        index++;
                    }
                    break;

                // For LANLAREL-01HD, positions 0-23 map to 0-23, position 24 maps to 40 and position 25
                // maps to 43, giving 26 entries.
                case ProductModel.LANLAREL_01HD:
                    for (int i = 0; i <= 23; i++)
                    {
                        value = i;

                        dic.Add(index, value);
                        index++;
                    }
                    dic.Add(index, 40);
                    index++;
                    // index is not advanced after this last add, and nothing reads it afterwards.
                    dic.Add(index, 43);

                    break;

                default:
                    {
                        if (ProductModel.FDX_S16U <= model && model <= ProductModel.FDX_S64)
                        {
                            // FDX-S positions 0-26 map to values 0-26. Positions 27 onward map to
                            // the range 40-45 in order, giving 33 entries for most FDX-S models.
                            for (int i = 0; i <= 26; i++)
                            {
                                value = i;

                                dic.Add(index, value);
                                index++;
                            }
                            for (int i = 40; i <= 45; i++)
                            {
                                // For FDX_S64U only, values 42 and 45 are skipped. That model then
                                // has 31 entries, with positions 27-30 mapping to 40, 41, 43 and
                                // 44.
                                if (model == ProductModel.FDX_S64U)
                                {
                                    switch (i)
                                    {
                                        case 42:
                                        case 45:
                                            continue;
                                        default:
                                            break;
                                    }
                                }

                                value = i;

                                dic.Add(index, value);
                                index++;
                            }

                            break;
                        }
                        throw new ArgumentException();
                    }
            }

            return dic;
        }

        /// <summary>
        /// LANLAREL-01UHD returns HD2160p_59 here, unlike DefaultTypeInAuto. Models outside LANLAREL and
        /// FDX-S throw.
        /// </summary>
        public static ResolutionType DefaultResolutionByAuto(this ProductModel model)
        {
            switch (model)
            {
                case ProductModel.LANLAREL_01HD:
                    return ResolutionType.HD1080p_59;
                case ProductModel.LANLAREL_01UHD:
                    return ResolutionType.HD2160p_59;
                default:
                    break;
            }

            // As in DefaultTypeInAuto, every FDX-S model defaults to HD1080p_59.
            if (ProductModel.FDX_S16U <= model && model <= ProductModel.FDX_S64)
            {
                return ResolutionType.HD1080p_59;
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// Only the MSD_6203..MSD_6208 enum range is accepted, so this relies on those four members
        /// being declared next to each other. Within that range, First returns the pair whose Value
        /// equals value. A value outside 1-9 has no match, and First then throws
        /// InvalidOperationException rather than ArgumentException.
        /// </summary>
        public static KeyValuePair<string, int> GetPinControl(this ProductModel model, int value)
        {
            if(ProductModel.MSD_6203 <= model && model <= ProductModel.MSD_6208 )
            {
                return GetPinControlsMSD62Series().First(s => s.Value == value);
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// A new list is built on each call, so callers may change the result without affecting
        /// later calls. Values run from 1 to 9 in order: three contact closures with three channels
        /// each. The closure for a value is (value-1)/3+1 and the channel is (value-1)%3+1; for
        /// example, 5 gives closure 2, channel 2.
        /// </summary>
        public static List<KeyValuePair<string, int>> GetPinControlsMSD62Series()
        {
            return new List<KeyValuePair<string, int>>()
            {
                new KeyValuePair<string, int>("CONTACT CLOSURE 1 CH1", 1),
                new KeyValuePair<string, int>("CONTACT CLOSURE 1 CH2", 2),
                new KeyValuePair<string, int>("CONTACT CLOSURE 1 CH3", 3),
                new KeyValuePair<string, int>("CONTACT CLOSURE 2 CH1", 4),
                new KeyValuePair<string, int>("CONTACT CLOSURE 2 CH2", 5),
                new KeyValuePair<string, int>("CONTACT CLOSURE 2 CH3", 6),
                new KeyValuePair<string, int>("CONTACT CLOSURE 3 CH1", 7),
                new KeyValuePair<string, int>("CONTACT CLOSURE 3 CH2", 8),
                new KeyValuePair<string, int>("CONTACT CLOSURE 3 CH3", 9),
            };
        }

        /// <summary>
        /// Uses the same MSD-62 enum range test as GetPinControl. Any model in that range gets the
        /// same constant from GetCECPortNumberMSD62Series, and any other model throws.
        /// </summary>
        public static int GetCECPortNumber(this ProductModel model)
        {
            if (ProductModel.MSD_6203 <= model && model <= ProductModel.MSD_6208)
            {
                return GetCECPortNumberMSD62Series();
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// Works like GetCECPortNumber but returns the constant from GetTallyPortNumberMSD62Series,
        /// so both numbers are shared by every MSD-62 model.
        /// </summary>
        public static int GetTallyPortNumber(this ProductModel model)
        {
            if (ProductModel.MSD_6203 <= model && model <= ProductModel.MSD_6208)
            {
                return GetTallyPortNumberMSD62Series();
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// Public and independent of the model, so callers can read the MSD-62 value without a
        /// ProductModel. GetCECPortNumber returns this same value.
        /// </summary>
        public static int GetCECPortNumberMSD62Series() 
        {
            return 4096;
        }

        /// <summary>
        /// GetTallyPortNumber returns this same value for every model in the MSD-62 range.
        /// </summary>
        public static int GetTallyPortNumberMSD62Series()
        {
            return 2048;
        }
    }
}
