/*
 * Supplies the operator client's 48-pixel icons as static Bitmap properties, each of which passes
 * its own name as a string key to one shared ResourceManager and casts what comes back. The
 * manager is created on the first read of any icon, from the resources embedded in the assembly
 * that defines IconResources, and is kept for the rest of the process. Every lookup also passes
 * the Culture override, which is null unless set. By default, then, the reading thread's current
 * UI culture chooses the satellite resources, falling back to the neutral ones. No icon is cached
 * in this class: every property read performs a fresh lookup, and an absent key comes back as
 * null.
 */
#pragma warning disable 1591

namespace EvraTra.Resources.FMWinClient {
    
    
    /// <summary>
    /// With Just My Code enabled, the debugger steps over every member of this class instead of
    /// into it, so stepping into an icon read lands back in the caller.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class IconResources {
        
        /// <summary>
        /// Null until the ResourceManager getter first runs; afterwards it holds the manager that
        /// every icon property uses, and nothing in the class sets it back to null.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture override handed to every GetObject call. It stays null unless Culture is set,
        /// and a null culture makes the manager use CultureInfo.CurrentUICulture of the thread
        /// doing the read.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The class has only static members and nothing in it calls this empty constructor; the
        /// attribute stops code analysis from reporting it as uncalled code.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal IconResources() {
        }
        
        /// <summary>
        /// Hidden from IntelliSense under default settings. Icon getters go through this property
        /// rather than the field, so whichever icon is read first is the one that creates the
        /// manager.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals compares with null directly, bypassing any operator overloads;
                // the block runs only while the field is still null, and later calls skip it and
                // return the stored manager.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Resources are searched under the base name
                    // "EvraTra.Resources.FMWinClient.48" in the assembly that defines
                    // IconResources, with specific cultures in its satellite assemblies. The
                    // constructor does not check that this base name exists; a mismatch surfaces
                    // later as MissingManifestResourceException from the first icon read.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvraTra.Resources.FMWinClient.48", typeof(IconResources).Assembly);
                    // Built in a local and then stored, so the field goes straight from null to a
                    // constructed manager.
                    resourceMan = temp;
                }
                // Every icon getter ends up here, so all lookups in the process share one manager
                // and whatever resource sets it has already loaded.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Because the field is static, setting this changes the lookup culture for every later
        /// icon read in the process, on all threads; Bitmaps already handed out are not changed.
        /// Assigning null returns to lookup by the reading thread's current UI culture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Reports only the override: it reads null when unset, even though lookups then
                // use the current UI culture.
                return resourceCulture;
            }
            set {
                // No validation: any CultureInfo, including the invariant culture, is stored as
                // given and used from the next icon read on.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Every icon property follows the shape shown here: no field stores the result, so each
        /// read performs a fresh lookup, and callers that want the same image many times can keep
        /// the returned Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Add_48 {
            get {
                // The key is the literal "Add_48", matched case-sensitively. Worked example: with
                // Culture set to de-DE the manager tries the de-DE satellite, then de, then the
                // neutral resources in this assembly, and returns the first entry found under that
                // key.
                object obj = ResourceManager.GetObject("Add_48", resourceCulture);
                // When no culture in that chain has the key, GetObject returns null and this cast
                // passes null on without error; an entry of a non-Bitmap type throws
                // InvalidCastException here instead.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The 48 in the name is not checked anywhere, so the returned Bitmap has whatever pixel
        /// size the stored entry has.
        /// </summary>
        internal static global::System.Drawing.Bitmap Angle_White_48 {
            get {
                object obj = ResourceManager.GetObject("Angle_White_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The four single-direction arrows are four separate keys; nothing here rotates or mirrors
        /// one image to make another, so each must exist in the resources.
        /// </summary>
        internal static global::System.Drawing.Bitmap ArrowDown_48 {
            get {
                object obj = ResourceManager.GetObject("ArrowDown_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ArrowLeft_48 {
            get {
                object obj = ResourceManager.GetObject("ArrowLeft_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ArrowRight_48 {
            get {
                object obj = ResourceManager.GetObject("ArrowRight_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ArrowsMove_48 {
            get {
                object obj = ResourceManager.GetObject("ArrowsMove_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ArrowUp_48 {
            get {
                object obj = ResourceManager.GetObject("ArrowUp_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Off and On states are independent entries under different keys; the class keeps no state
        /// linking them, so the caller reads whichever key matches the state it wants.
        /// </summary>
        internal static global::System.Drawing.Bitmap AutoSequencesOff_48 {
            get {
                object obj = ResourceManager.GetObject("AutoSequencesOff_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap AutoSequencesOn_48 {
            get {
                object obj = ResourceManager.GetObject("AutoSequencesOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// With Culture null, a thread whose UI culture is fr-CA looks this key up in fr-CA, then
        /// fr, then the neutral resources, so a satellite can replace this one icon for one
        /// language while all others fall back.
        /// </summary>
        internal static global::System.Drawing.Bitmap BackgaugePosition_48 {
            get {
                object obj = ResourceManager.GetObject("BackgaugePosition_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BackspaceArrow_48 {
            get {
                object obj = ResourceManager.GetObject("BackspaceArrow_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BatchModeOn_48 {
            get {
                object obj = ResourceManager.GetObject("BatchModeOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BatchStop_48 {
            get {
                object obj = ResourceManager.GetObject("BatchStop_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Bend_48 and its variants below are separate keys; a missing variant yields null and
        /// never falls back to Bend_48.
        /// </summary>
        internal static global::System.Drawing.Bitmap Bend_48 {
            get {
                object obj = ResourceManager.GetObject("Bend_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BendAngle_48 {
            get {
                object obj = ResourceManager.GetObject("BendAngle_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BendLow_48 {
            get {
                object obj = ResourceManager.GetObject("BendLow_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Only the key string ties this property to its entry: renaming the property is harmless,
        /// but changing the literal without renaming the entry makes the getter return null.
        /// </summary>
        internal static global::System.Drawing.Bitmap BendLowGreenOn_48 {
            get {
                object obj = ResourceManager.GetObject("BendLowGreenOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// A slip in a suffix such as RedOn still builds and shows up only at run time as a null
        /// Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BendLowRedOn_48 {
            get {
                object obj = ResourceManager.GetObject("BendLowRedOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BendStep_48 {
            get {
                object obj = ResourceManager.GetObject("BendStep_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BendWhite_48 {
            get {
                object obj = ResourceManager.GetObject("BendWhite_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// BlankWidth_48 is fetched by the same key-to-entry rule as the bend icons; property name
        /// and key match by convention only, and the lookup relies on the key alone.
        /// </summary>
        internal static global::System.Drawing.Bitmap BlankWidth_48 {
            get {
                object obj = ResourceManager.GetObject("BlankWidth_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap CapsLockDownArrow_48 {
            get {
                object obj = ResourceManager.GetObject("CapsLockDownArrow_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// CheckMarkNoBorder_48 and SearchNoBorder_48 share a suffix but nothing else; the lookup
        /// treats each key as an opaque string.
        /// </summary>
        internal static global::System.Drawing.Bitmap CheckMarkNoBorder_48 {
            get {
                object obj = ResourceManager.GetObject("CheckMarkNoBorder_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ClampClosePosition_48 {
            get {
                object obj = ResourceManager.GetObject("ClampClosePosition_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ClampOpenPosition_48 {
            get {
                object obj = ResourceManager.GetObject("ClampOpenPosition_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ClearAllSteps_48 {
            get {
                object obj = ResourceManager.GetObject("ClearAllSteps_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Window-control icons such as this one use the same manager and culture as the machine
        /// icons, so a Culture change also changes which satellite supplies them.
        /// </summary>
        internal static global::System.Drawing.Bitmap CloseWindow_48 {
            get {
                object obj = ResourceManager.GetObject("CloseWindow_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Copy_48 {
            get {
                object obj = ResourceManager.GetObject("Copy_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// DisabledRed_48 and EnabledGreen_48 are separate lookups, so showing both costs two
        /// GetObject calls.
        /// </summary>
        internal static global::System.Drawing.Bitmap DisabledRed_48 {
            get {
                object obj = ResourceManager.GetObject("DisabledRed_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Underscores in the key are part of the name and must match the entry exactly, as with
        /// Up_Arrow_White_48 further down.
        /// </summary>
        internal static global::System.Drawing.Bitmap Down_Arrow_White_48 {
            get {
                object obj = ResourceManager.GetObject("Down_Arrow_White_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Edit_White_48 {
            get {
                object obj = ResourceManager.GetObject("Edit_White_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Edit_White_48 and EditButton_48 are separate keys; a satellite that supplies one does
        /// not supply the other.
        /// </summary>
        internal static global::System.Drawing.Bitmap EditButton_48 {
            get {
                object obj = ResourceManager.GetObject("EditButton_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap EnabledGreen_48 {
            get {
                object obj = ResourceManager.GetObject("EnabledGreen_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// EnterArrow_48, BackspaceArrow_48, ShiftUpArrow_48 and CapsLockDownArrow_48 are
        /// independent lookups; none depends on the others being present.
        /// </summary>
        internal static global::System.Drawing.Bitmap EnterArrow_48 {
            get {
                object obj = ResourceManager.GetObject("EnterArrow_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reading FavoriteSequencesOff_48 and FavoriteSequencesOn_48 alternately performs a lookup
        /// every time; nothing here remembers the last image handed out.
        /// </summary>
        internal static global::System.Drawing.Bitmap FavoriteSequencesOff_48 {
            get {
                object obj = ResourceManager.GetObject("FavoriteSequencesOff_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap FavoriteSequencesOn_48 {
            get {
                object obj = ResourceManager.GetObject("FavoriteSequencesOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Flip_48 {
            get {
                object obj = ResourceManager.GetObject("Flip_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// FlipHemEnd_48 is not built from Flip_48 and Hem_48; it is its own entry looked up by its
        /// own key.
        /// </summary>
        internal static global::System.Drawing.Bitmap FlipHemEnd_48 {
            get {
                object obj = ResourceManager.GetObject("FlipHemEnd_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap FlipRotate_48 {
            get {
                object obj = ResourceManager.GetObject("FlipRotate_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Of the FlipRotate forms, only the one whose key is passed is looked up; asking for
        /// FlipRotateSelected_48 when only FlipRotate_48 is stored gives null.
        /// </summary>
        internal static global::System.Drawing.Bitmap FlipRotateSelected_48 {
            get {
                object obj = ResourceManager.GetObject("FlipRotateSelected_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap FlipRotateStep_48 {
            get {
                object obj = ResourceManager.GetObject("FlipRotateStep_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap FlipRotateWhite_48 {
            get {
                object obj = ResourceManager.GetObject("FlipRotateWhite_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// FlipSelected_48 is its own entry; no selection highlight is drawn onto Flip_48 here.
        /// </summary>
        internal static global::System.Drawing.Bitmap FlipSelected_48 {
            get {
                object obj = ResourceManager.GetObject("FlipSelected_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap FlipStep_48 {
            get {
                object obj = ResourceManager.GetObject("FlipStep_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap FlipWhite_48 {
            get {
                object obj = ResourceManager.GetObject("FlipWhite_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Folder_48 {
            get {
                object obj = ResourceManager.GetObject("Folder_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap FolderUp_48 {
            get {
                object obj = ResourceManager.GetObject("FolderUp_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Hem_48 {
            get {
                object obj = ResourceManager.GetObject("Hem_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Hem_Closed_White_48 and OutlineClosedHem_48 have different keys, so they are looked up
        /// and localized independently of each other.
        /// </summary>
        internal static global::System.Drawing.Bitmap Hem_Closed_White_48 {
            get {
                object obj = ResourceManager.GetObject("Hem_Closed_White_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Hem_Open_White_48 {
            get {
                object obj = ResourceManager.GetObject("Hem_Open_White_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Hem_TearDrop_White_48 {
            get {
                object obj = ResourceManager.GetObject("Hem_TearDrop_White_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The HemDirection keys come in Inside and Outside, each with Off and On; all four are
        /// looked up separately by exact name.
        /// </summary>
        internal static global::System.Drawing.Bitmap HemDirectionInsideOff_48 {
            get {
                object obj = ResourceManager.GetObject("HemDirectionInsideOff_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap HemDirectionInsideOn_48 {
            get {
                object obj = ResourceManager.GetObject("HemDirectionInsideOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap HemDirectionOutsideOff_48 {
            get {
                object obj = ResourceManager.GetObject("HemDirectionOutsideOff_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap HemDirectionOutsideOn_48 {
            get {
                object obj = ResourceManager.GetObject("HemDirectionOutsideOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// HemInsideLow_48 and HemOutsideLow_48 each come with GreenOn and RedOn forms, six keys in
        /// all, every one looked up on its own.
        /// </summary>
        internal static global::System.Drawing.Bitmap HemInsideLow_48 {
            get {
                object obj = ResourceManager.GetObject("HemInsideLow_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// If a satellite for the current culture lacks this key but the neutral resources have it,
        /// the neutral image is returned; a missing satellite assembly is not an error.
        /// </summary>
        internal static global::System.Drawing.Bitmap HemInsideLowGreenOn_48 {
            get {
                object obj = ResourceManager.GetObject("HemInsideLowGreenOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap HemInsideLowRedOn_48 {
            get {
                object obj = ResourceManager.GetObject("HemInsideLowRedOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap HemOutsideLow_48 {
            get {
                object obj = ResourceManager.GetObject("HemOutsideLow_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap HemOutsideLowGreenOn_48 {
            get {
                object obj = ResourceManager.GetObject("HemOutsideLowGreenOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap HemOutsideLowRedOn_48 {
            get {
                object obj = ResourceManager.GetObject("HemOutsideLowRedOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap HemStep_48 {
            get {
                object obj = ResourceManager.GetObject("HemStep_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap HemWhite_48 {
            get {
                object obj = ResourceManager.GetObject("HemWhite_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The three thumbnail-size icons differ only by key; the getter does not scale anything,
        /// so their sizes come solely from the stored entries.
        /// </summary>
        internal static global::System.Drawing.Bitmap LargeThumbnails_48 {
            get {
                object obj = ResourceManager.GetObject("LargeThumbnails_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// LoadSequence_48 is read through the same lazily created manager, so if it is the first
        /// icon a form asks for, this read pays for creating the manager.
        /// </summary>
        internal static global::System.Drawing.Bitmap LoadSequence_48 {
            get {
                object obj = ResourceManager.GetObject("LoadSequence_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Logout_48 {
            get {
                object obj = ResourceManager.GetObject("Logout_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Maximize_48 and MaximizeNoBkg_48, and likewise the Minimize pair, are separate entries;
        /// the NoBkg forms are not derived from the others here.
        /// </summary>
        internal static global::System.Drawing.Bitmap Maximize_48 {
            get {
                object obj = ResourceManager.GetObject("Maximize_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap MaximizeNoBkg_48 {
            get {
                object obj = ResourceManager.GetObject("MaximizeNoBkg_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap MediumThumbnails_48 {
            get {
                object obj = ResourceManager.GetObject("MediumThumbnails_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Minimize_48 {
            get {
                object obj = ResourceManager.GetObject("Minimize_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap MinimizeNoBkg_48 {
            get {
                object obj = ResourceManager.GetObject("MinimizeNoBkg_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap NewAdd_48 {
            get {
                object obj = ResourceManager.GetObject("NewAdd_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap NewFolder_48 {
            get {
                object obj = ResourceManager.GetObject("NewFolder_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// NoteBlue_48 and NoteRed_48 are two stored images, not one image tinted at run time.
        /// </summary>
        internal static global::System.Drawing.Bitmap NoteBlue_48 {
            get {
                object obj = ResourceManager.GetObject("NoteBlue_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap NoteRed_48 {
            get {
                object obj = ResourceManager.GetObject("NoteRed_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Outline_Radius_48 keeps its underscore in the key, while OutlineAngle_48 and the other
        /// Outline keys have none; each must match its entry exactly.
        /// </summary>
        internal static global::System.Drawing.Bitmap Outline_Radius_48 {
            get {
                object obj = ResourceManager.GetObject("Outline_Radius_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap OutlineAngle_48 {
            get {
                object obj = ResourceManager.GetObject("OutlineAngle_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap OutlineArcAngle_48 {
            get {
                object obj = ResourceManager.GetObject("OutlineArcAngle_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap OutlineClosedHem_48 {
            get {
                object obj = ResourceManager.GetObject("OutlineClosedHem_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap OutlineOpenHem_48 {
            get {
                object obj = ResourceManager.GetObject("OutlineOpenHem_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap OutlineSegment_48 {
            get {
                object obj = ResourceManager.GetObject("OutlineSegment_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap OutlineTearDropHemOffset_48 {
            get {
                object obj = ResourceManager.GetObject("OutlineTearDropHemOffset_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Like every getter, this one reads resourceCulture at call time, so a Culture change
        /// takes effect on the very next read rather than when the manager was created.
        /// </summary>
        internal static global::System.Drawing.Bitmap OverbendAngle_48 {
            get {
                object obj = ResourceManager.GetObject("OverbendAngle_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PaintBrush_48 {
            get {
                object obj = ResourceManager.GetObject("PaintBrush_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// PathfinderRose_48 is looked up like any other icon; the class gives the name no meaning
        /// beyond the key string.
        /// </summary>
        internal static global::System.Drawing.Bitmap PathfinderRose_48 {
            get {
                object obj = ResourceManager.GetObject("PathfinderRose_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Pause_48, Play_48 and Stop_48 are three independent lookups; changing the image a
        /// control shows means reading another key.
        /// </summary>
        internal static global::System.Drawing.Bitmap Pause_48 {
            get {
                object obj = ResourceManager.GetObject("Pause_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The Plain group has one Off key and two On keys, green and red; each is fetched
        /// independently and none falls back to another when missing.
        /// </summary>
        internal static global::System.Drawing.Bitmap PlainOff_48 {
            get {
                object obj = ResourceManager.GetObject("PlainOff_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PlainOnGreen_48 {
            get {
                object obj = ResourceManager.GetObject("PlainOnGreen_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PlainOnRed_48 {
            get {
                object obj = ResourceManager.GetObject("PlainOnRed_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Play_48 {
            get {
                object obj = ResourceManager.GetObject("Play_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Nothing in the class disposes the Bitmaps it returns; whatever disposal happens is left
        /// to the code that reads them.
        /// </summary>
        internal static global::System.Drawing.Bitmap PowerModeOff_48 {
            get {
                object obj = ResourceManager.GetObject("PowerModeOff_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PowerModeOn_48 {
            get {
                object obj = ResourceManager.GetObject("PowerModeOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Pressure_48 {
            get {
                object obj = ResourceManager.GetObject("Pressure_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// ProfileCounter_48 is a fixed image; between reads the result changes only through
        /// Culture or the stored resources.
        /// </summary>
        internal static global::System.Drawing.Bitmap ProfileCounter_48 {
            get {
                object obj = ResourceManager.GetObject("ProfileCounter_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Radius_48 {
            get {
                object obj = ResourceManager.GetObject("Radius_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Radius_White_48 and RadiusWhite_48 differ only in the underscore, so they are two
        /// different keys and the lookup never treats one as the other.
        /// </summary>
        internal static global::System.Drawing.Bitmap Radius_White_48 {
            get {
                object obj = ResourceManager.GetObject("Radius_White_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RadiusLow_48 {
            get {
                object obj = ResourceManager.GetObject("RadiusLow_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// RadiusLowGreenOn_48 and RadiusLowRedOn_48 follow the same GreenOn and RedOn suffixes as
        /// the Bend, Hem and Plain groups, each as a key of its own.
        /// </summary>
        internal static global::System.Drawing.Bitmap RadiusLowGreenOn_48 {
            get {
                object obj = ResourceManager.GetObject("RadiusLowGreenOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RadiusLowRedOn_48 {
            get {
                object obj = ResourceManager.GetObject("RadiusLowRedOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// RadiusStep_48, like BendStep_48 and the other Step keys, is separate from its base icon
        /// and from its White form.
        /// </summary>
        internal static global::System.Drawing.Bitmap RadiusStep_48 {
            get {
                object obj = ResourceManager.GetObject("RadiusStep_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RadiusWhite_48 {
            get {
                object obj = ResourceManager.GetObject("RadiusWhite_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reclamp_48 and ReclampStep_48 are read through the one shared manager; if it does not
        /// yet exist, this read creates it.
        /// </summary>
        internal static global::System.Drawing.Bitmap Reclamp_48 {
            get {
                object obj = ResourceManager.GetObject("Reclamp_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ReclampStep_48 {
            get {
                object obj = ResourceManager.GetObject("ReclampStep_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Reset_48 {
            get {
                object obj = ResourceManager.GetObject("Reset_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Rotate_48 and its Selected, Step and White forms each need their own entry; the cast
        /// returns null for any that is absent.
        /// </summary>
        internal static global::System.Drawing.Bitmap Rotate_48 {
            get {
                object obj = ResourceManager.GetObject("Rotate_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RotateSelected_48 {
            get {
                object obj = ResourceManager.GetObject("RotateSelected_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RotateStep_48 {
            get {
                object obj = ResourceManager.GetObject("RotateStep_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RotateWhite_48 {
            get {
                object obj = ResourceManager.GetObject("RotateWhite_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "SearchNoBorder_48" is matched exactly; a stored entry named with different case
        /// would not be found, since the manager is not set to ignore case.
        /// </summary>
        internal static global::System.Drawing.Bitmap SearchNoBorder_48 {
            get {
                object obj = ResourceManager.GetObject("SearchNoBorder_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Segment_White_48 {
            get {
                object obj = ResourceManager.GetObject("Segment_White_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Shear_48, ShearStep_48, ShearTimer_48 and ShearWhite_48 are four lookups with no caching
        /// between them.
        /// </summary>
        internal static global::System.Drawing.Bitmap Shear_48 {
            get {
                object obj = ResourceManager.GetObject("Shear_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ShearStep_48 {
            get {
                object obj = ResourceManager.GetObject("ShearStep_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ShearTimer_48 {
            get {
                object obj = ResourceManager.GetObject("ShearTimer_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ShearWhite_48 {
            get {
                object obj = ResourceManager.GetObject("ShearWhite_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ShiftUpArrow_48 {
            get {
                object obj = ResourceManager.GetObject("ShiftUpArrow_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SmallThumbnails_48 {
            get {
                object obj = ResourceManager.GetObject("SmallThumbnails_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// StampingModeOff_48 and StampingModeOn_48, like the other Off and On pairs, are fetched
        /// with whatever culture is in effect at the time of each read.
        /// </summary>
        internal static global::System.Drawing.Bitmap StampingModeOff_48 {
            get {
                object obj = ResourceManager.GetObject("StampingModeOff_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap StampingModeOn_48 {
            get {
                object obj = ResourceManager.GetObject("StampingModeOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Stop_48 {
            get {
                object obj = ResourceManager.GetObject("Stop_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Switch_White_48 {
            get {
                object obj = ResourceManager.GetObject("Switch_White_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Trash_48 {
            get {
                object obj = ResourceManager.GetObject("Trash_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Trash_48 and Trash_White_48 are independent entries; either can be replaced in a
        /// satellite for one culture without touching the other.
        /// </summary>
        internal static global::System.Drawing.Bitmap Trash_White_48 {
            get {
                object obj = ResourceManager.GetObject("Trash_White_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Undo_48 returns only an image; the class carries no undo behaviour and keeps no history.
        /// </summary>
        internal static global::System.Drawing.Bitmap Undo_48 {
            get {
                object obj = ResourceManager.GetObject("Undo_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Up_Arrow_White_48 {
            get {
                object obj = ResourceManager.GetObject("Up_Arrow_White_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// ZHem_White_48 and ZHemLow_48 are looked up by exact key; a null result means no culture
        /// in the fallback chain has that name.
        /// </summary>
        internal static global::System.Drawing.Bitmap ZHem_White_48 {
            get {
                object obj = ResourceManager.GetObject("ZHem_White_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ZHemLow_48 {
            get {
                object obj = ResourceManager.GetObject("ZHemLow_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// ZHemLowGreenOn_48 is read like every other status icon here, with no check that
        /// ZHemLow_48 exists.
        /// </summary>
        internal static global::System.Drawing.Bitmap ZHemLowGreenOn_48 {
            get {
                object obj = ResourceManager.GetObject("ZHemLowGreenOn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// ZoomIn_48 and ZoomOut_48 are plain lookups; the class applies no zoom and no
        /// transformation to the returned image.
        /// </summary>
        internal static global::System.Drawing.Bitmap ZoomIn_48 {
            get {
                object obj = ResourceManager.GetObject("ZoomIn_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// As the last getter, this follows the same rule as all others: an absent key gives null,
        /// a wrongly typed entry throws at the cast, and a missing base resource throws
        /// MissingManifestResourceException.
        /// </summary>
        internal static global::System.Drawing.Bitmap ZoomOut_48 {
            get {
                object obj = ResourceManager.GetObject("ZoomOut_48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
