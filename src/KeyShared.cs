/*
 * Holds two fixed lookup tables of control-surface controls, each built the first time its static
 * property is read and then reused by every caller. The HUI table addresses each button by a zone
 * and a port number, laid out as a complete grid. The Mackie table pairs each control with a MIDI
 * code and, for knobs and displays, a Controller message type. Each getter stores an empty list in
 * its backing field before calling the matching Create method, and that method fills the list
 * through the same getter. Both setters discard their value, so after the build the tables change
 * only if a caller edits a returned list.
 */
using System.Collections.Generic;

namespace ObbeNor
{
    /// <summary>
    /// Every member is static, so the class acts as a process-wide registry and instances hold
    /// nothing. Any code reading either property gets the same List object, so an item added or
    /// removed by one caller is seen by all others.
    /// </summary>
    public class KeyShared
    {
        /// <summary>
        /// Backing field for lsMackieKeys. It stays null until the getter first runs, and null is
        /// the only signal that the table still has to be built.
        /// </summary>
        private static List<MackieKey> _lsMackieKeys;
        /// <summary>
        /// Backing field for lsHUIKeys. It follows the same rule as _lsMackieKeys: null means the
        /// table has not been built yet.
        /// </summary>
        private static List<HUIKey> _lsHUIKeys;

        /// <summary>
        /// Returns the Mackie table and builds it on the first read. Later reads skip the build and
        /// return the same list, so the entries and their order are settled by the first call.
        /// </summary>
        public static List<MackieKey> lsMackieKeys 
        { 
            get 
            {
                // A list that was built is never null again, even if a caller empties it, so
                // construction happens at most once per field.
                if (_lsMackieKeys == null)
                {
                    // The empty list must be stored before CreateMackieKeyList runs, because that
                    // method adds through this same getter. If the two lines were swapped, the
                    // getter would still see null, call the builder again and recurse until the
                    // stack overflows.
                    _lsMackieKeys = new List<MackieKey>();
                    CreateMackieKeyList();
                }

                return _lsMackieKeys;
            } 
            // Assignments compile and return without error but leave the backing field untouched.
            // Replacing the table, or setting it to null to force a rebuild, has no effect.
            set
            {
                // do nothing - keycodes are fixed
            }
        }


        /// <summary>
        /// Returns the HUI table, built on first read the same way as lsMackieKeys and reused
        /// unchanged afterwards.
        /// </summary>
        public static List<HUIKey> lsHUIKeys
        {
            get
            {
                if (_lsHUIKeys == null)
                {
                    // As with the Mackie table, the field is set before CreateHUIKeyList is called
                    // because the builder reads this getter. Reversing the order would recurse
                    // without end.
                    _lsHUIKeys = new List<HUIKey>();
                    CreateHUIKeyList();
                }

                return _lsHUIKeys;
            }
            // As with the Mackie setter, an assigned list is ignored and the existing table, built
            // or not, stays as it was.
            set
            {
                // do nothing - keycodes are fixed
            }
        }

        /// <summary>
        /// Appends 32 zones of 8 ports each, in zone order and, within each zone, in port order 0
        /// to 7. Every entry therefore sits at index Zone * 8 + No; for example, Zone 14, No 4
        /// ("Play") is at index 14 * 8 + 4 = 116. Entries with a blank DisplayName still take their
        /// slot, which keeps every zone at eight entries and the formula valid. Inserting or
        /// removing a line would shift every later index. Several names repeat across zones, so a
        /// search by name alone returns only the first match.
        /// </summary>
        private static void CreateHUIKeyList()
        {
            // Zones 0 to 7 are the eight channel strips. The zone number is the strip number minus
            // one, and the port picks the button in the same order on every strip, from Touch on
            // port 0 to Record on port 7. For example, "Mute 3" is Zone 2, No 2, at index 2 * 8 +
            // 2 = 18.
            lsHUIKeys.Add(new HUIKey() { Zone = 0, No = 0, DisplayName = "Touch 1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 0, No = 1, DisplayName = "Select 1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 0, No = 2, DisplayName = "Mute 1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 0, No = 3, DisplayName = "Solo 1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 0, No = 4, DisplayName = "Auto 1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 0, No = 5, DisplayName = "V-Select 1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 0, No = 6, DisplayName = "Insert 1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 0, No = 7, DisplayName = "Record 1" });

            lsHUIKeys.Add(new HUIKey() { Zone = 1, No = 0, DisplayName = "Touch 2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 1, No = 1, DisplayName = "Select 2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 1, No = 2, DisplayName = "Mute 2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 1, No = 3, DisplayName = "Solo 2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 1, No = 4, DisplayName = "Auto 2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 1, No = 5, DisplayName = "V-Select 2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 1, No = 6, DisplayName = "Insert 2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 1, No = 7, DisplayName = "Record 2" });

            lsHUIKeys.Add(new HUIKey() { Zone = 2, No = 0, DisplayName = "Touch 3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 2, No = 1, DisplayName = "Select 3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 2, No = 2, DisplayName = "Mute 3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 2, No = 3, DisplayName = "Solo 3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 2, No = 4, DisplayName = "Auto 3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 2, No = 5, DisplayName = "V-Select 3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 2, No = 6, DisplayName = "Insert 3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 2, No = 7, DisplayName = "Record 3" });

            lsHUIKeys.Add(new HUIKey() { Zone = 3, No = 0, DisplayName = "Touch 4" });
            lsHUIKeys.Add(new HUIKey() { Zone = 3, No = 1, DisplayName = "Select 4" });
            lsHUIKeys.Add(new HUIKey() { Zone = 3, No = 2, DisplayName = "Mute 4" });
            lsHUIKeys.Add(new HUIKey() { Zone = 3, No = 3, DisplayName = "Solo 4" });
            lsHUIKeys.Add(new HUIKey() { Zone = 3, No = 4, DisplayName = "Auto 4" });
            lsHUIKeys.Add(new HUIKey() { Zone = 3, No = 5, DisplayName = "V-Select 4" });
            lsHUIKeys.Add(new HUIKey() { Zone = 3, No = 6, DisplayName = "Insert 4" });
            lsHUIKeys.Add(new HUIKey() { Zone = 3, No = 7, DisplayName = "Record 4" });

            lsHUIKeys.Add(new HUIKey() { Zone = 4, No = 0, DisplayName = "Touch 5" });
            lsHUIKeys.Add(new HUIKey() { Zone = 4, No = 1, DisplayName = "Select 5" });
            lsHUIKeys.Add(new HUIKey() { Zone = 4, No = 2, DisplayName = "Mute 5" });
            lsHUIKeys.Add(new HUIKey() { Zone = 4, No = 3, DisplayName = "Solo 5" });
            lsHUIKeys.Add(new HUIKey() { Zone = 4, No = 4, DisplayName = "Auto 5" });
            lsHUIKeys.Add(new HUIKey() { Zone = 4, No = 5, DisplayName = "V-Select 5" });
            lsHUIKeys.Add(new HUIKey() { Zone = 4, No = 6, DisplayName = "Insert 5" });
            lsHUIKeys.Add(new HUIKey() { Zone = 4, No = 7, DisplayName = "Record 5" });

            lsHUIKeys.Add(new HUIKey() { Zone = 5, No = 0, DisplayName = "Touch 6" });
            lsHUIKeys.Add(new HUIKey() { Zone = 5, No = 1, DisplayName = "Select 6" });
            lsHUIKeys.Add(new HUIKey() { Zone = 5, No = 2, DisplayName = "Mute 6" });
            lsHUIKeys.Add(new HUIKey() { Zone = 5, No = 3, DisplayName = "Solo 6" });
            lsHUIKeys.Add(new HUIKey() { Zone = 5, No = 4, DisplayName = "Auto 6" });
            lsHUIKeys.Add(new HUIKey() { Zone = 5, No = 5, DisplayName = "V-Select 6" });
            lsHUIKeys.Add(new HUIKey() { Zone = 5, No = 6, DisplayName = "Insert 6" });
            lsHUIKeys.Add(new HUIKey() { Zone = 5, No = 7, DisplayName = "Record 6" });

            lsHUIKeys.Add(new HUIKey() { Zone = 6, No = 0, DisplayName = "Touch 7" });
            lsHUIKeys.Add(new HUIKey() { Zone = 6, No = 1, DisplayName = "Select 7" });
            lsHUIKeys.Add(new HUIKey() { Zone = 6, No = 2, DisplayName = "Mute 7" });
            lsHUIKeys.Add(new HUIKey() { Zone = 6, No = 3, DisplayName = "Solo 7" });
            lsHUIKeys.Add(new HUIKey() { Zone = 6, No = 4, DisplayName = "Auto 7" });
            lsHUIKeys.Add(new HUIKey() { Zone = 6, No = 5, DisplayName = "V-Select 7" });
            lsHUIKeys.Add(new HUIKey() { Zone = 6, No = 6, DisplayName = "Insert 7" });
            lsHUIKeys.Add(new HUIKey() { Zone = 6, No = 7, DisplayName = "Record 7" });

            // Zone 7 ends the strip block; from Zone 8 onwards each zone holds buttons that do not
            // belong to a single strip.
            lsHUIKeys.Add(new HUIKey() { Zone = 7, No = 0, DisplayName = "Touch 8" });
            lsHUIKeys.Add(new HUIKey() { Zone = 7, No = 1, DisplayName = "Select 8" });
            lsHUIKeys.Add(new HUIKey() { Zone = 7, No = 2, DisplayName = "Mute 8" });
            lsHUIKeys.Add(new HUIKey() { Zone = 7, No = 3, DisplayName = "Solo 8" });
            lsHUIKeys.Add(new HUIKey() { Zone = 7, No = 4, DisplayName = "Auto 8" });
            lsHUIKeys.Add(new HUIKey() { Zone = 7, No = 5, DisplayName = "V-Select 8" });
            lsHUIKeys.Add(new HUIKey() { Zone = 7, No = 6, DisplayName = "Insert 8" });
            lsHUIKeys.Add(new HUIKey() { Zone = 7, No = 7, DisplayName = "Record 8" });

            // Zone 8 holds modifier and edit keys. A name with a slash, such as "Ctrl/Clutch", is
            // one entry on one port, not two buttons.
            lsHUIKeys.Add(new HUIKey() { Zone = 8, No = 0, DisplayName = "Ctrl/Clutch" });
            lsHUIKeys.Add(new HUIKey() { Zone = 8, No = 1, DisplayName = "Shift/Add" });
            lsHUIKeys.Add(new HUIKey() { Zone = 8, No = 2, DisplayName = "Edit Mode" });
            lsHUIKeys.Add(new HUIKey() { Zone = 8, No = 3, DisplayName = "Undo" });
            lsHUIKeys.Add(new HUIKey() { Zone = 8, No = 4, DisplayName = "Alt/Fine" });
            lsHUIKeys.Add(new HUIKey() { Zone = 8, No = 5, DisplayName = "Option/All" });
            lsHUIKeys.Add(new HUIKey() { Zone = 8, No = 6, DisplayName = "Edit Tool" });
            lsHUIKeys.Add(new HUIKey() { Zone = 8, No = 7, DisplayName = "Save" });

            // Zone 9 names six ports; ports 6 and 7 keep blank names so the zone still fills eight
            // slots.
            lsHUIKeys.Add(new HUIKey() { Zone = 9, No = 0, DisplayName = "Mix" });
            lsHUIKeys.Add(new HUIKey() { Zone = 9, No = 1, DisplayName = "Edit" });
            lsHUIKeys.Add(new HUIKey() { Zone = 9, No = 2, DisplayName = "Transport" });
            lsHUIKeys.Add(new HUIKey() { Zone = 9, No = 3, DisplayName = "Mem Loc" });
            lsHUIKeys.Add(new HUIKey() { Zone = 9, No = 4, DisplayName = "Status" });
            lsHUIKeys.Add(new HUIKey() { Zone = 9, No = 5, DisplayName = "Alt" });
            lsHUIKeys.Add(new HUIKey() { Zone = 9, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 9, No = 7, DisplayName = "" });

            // Zone 10 pairs left and right moves: ports 0 and 2 step by channel, ports 1 and 3 by
            // bank, and ports 4 to 7 are blank fillers.
            lsHUIKeys.Add(new HUIKey() { Zone = 10, No = 0, DisplayName = "<- Channel" });
            lsHUIKeys.Add(new HUIKey() { Zone = 10, No = 1, DisplayName = "<- Bank" });
            lsHUIKeys.Add(new HUIKey() { Zone = 10, No = 2, DisplayName = "Channel ->" });
            lsHUIKeys.Add(new HUIKey() { Zone = 10, No = 3, DisplayName = "Bank ->" });
            lsHUIKeys.Add(new HUIKey() { Zone = 10, No = 4, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 10, No = 5, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 10, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 10, No = 7, DisplayName = "" });

            // Zone 11 lists the sends in reverse, from "Send e" on port 3 to "Send a" on port 7,
            // so the port cannot be worked out from the send letter in alphabetical order.
            lsHUIKeys.Add(new HUIKey() { Zone = 11, No = 0, DisplayName = "Output" });
            lsHUIKeys.Add(new HUIKey() { Zone = 11, No = 1, DisplayName = "Input" });
            lsHUIKeys.Add(new HUIKey() { Zone = 11, No = 2, DisplayName = "Pan" });
            lsHUIKeys.Add(new HUIKey() { Zone = 11, No = 3, DisplayName = "Send e" });
            lsHUIKeys.Add(new HUIKey() { Zone = 11, No = 4, DisplayName = "Send d" });
            lsHUIKeys.Add(new HUIKey() { Zone = 11, No = 5, DisplayName = "Send c" });
            lsHUIKeys.Add(new HUIKey() { Zone = 11, No = 6, DisplayName = "Send b" });
            lsHUIKeys.Add(new HUIKey() { Zone = 11, No = 7, DisplayName = "Send a" });

            // Zone 12 shares the names "Assign", "Mute", "Suspend" and "Bypass" with later zones.
            // A front-to-back search by DisplayName for any of these finds this zone's entry
            // first.
            lsHUIKeys.Add(new HUIKey() { Zone = 12, No = 0, DisplayName = "Assign" });
            lsHUIKeys.Add(new HUIKey() { Zone = 12, No = 1, DisplayName = "Default" });
            lsHUIKeys.Add(new HUIKey() { Zone = 12, No = 2, DisplayName = "Suspend" });
            lsHUIKeys.Add(new HUIKey() { Zone = 12, No = 3, DisplayName = "Shift" });
            lsHUIKeys.Add(new HUIKey() { Zone = 12, No = 4, DisplayName = "Mute" });
            lsHUIKeys.Add(new HUIKey() { Zone = 12, No = 5, DisplayName = "Bypass" });
            lsHUIKeys.Add(new HUIKey() { Zone = 12, No = 6, DisplayName = "Rec/Ready All" });
            lsHUIKeys.Add(new HUIKey() { Zone = 12, No = 7, DisplayName = "" });

            // Zone 13 puts the arrow keys on ports 0, 1, 3 and 4 around "Mode" on port 2, so the
            // four directions are not on consecutive ports.
            lsHUIKeys.Add(new HUIKey() { Zone = 13, No = 0, DisplayName = "Down" }); // arrow down
            lsHUIKeys.Add(new HUIKey() { Zone = 13, No = 1, DisplayName = "Left" }); // arrow left
            lsHUIKeys.Add(new HUIKey() { Zone = 13, No = 2, DisplayName = "Mode" });
            lsHUIKeys.Add(new HUIKey() { Zone = 13, No = 3, DisplayName = "Right" }); // arrow right
            lsHUIKeys.Add(new HUIKey() { Zone = 13, No = 4, DisplayName = "Up" }); // arrow up
            lsHUIKeys.Add(new HUIKey() { Zone = 13, No = 5, DisplayName = "Scrub" }); // wheel on HUI clicked
            lsHUIKeys.Add(new HUIKey() { Zone = 13, No = 6, DisplayName = "Shuttle" });
            lsHUIKeys.Add(new HUIKey() { Zone = 13, No = 7, DisplayName = "" });

            // Zone 14 holds the transport keys on ports 1 to 5 after "Talkback" on port 0.
            // "Record" here carries no strip number, so it differs by name as well as by position
            // from "Record 1" to "Record 8" in Zones 0 to 7.
            lsHUIKeys.Add(new HUIKey() { Zone = 14, No = 0, DisplayName = "Talkback" });
            lsHUIKeys.Add(new HUIKey() { Zone = 14, No = 1, DisplayName = "Rewind" }); // Transport Rewind
            lsHUIKeys.Add(new HUIKey() { Zone = 14, No = 2, DisplayName = "Fast Fwd" });  // Transport Fast Forward
            lsHUIKeys.Add(new HUIKey() { Zone = 14, No = 3, DisplayName = "Stop" });// Transport Stop
            lsHUIKeys.Add(new HUIKey() { Zone = 14, No = 4, DisplayName = "Play" });// Transport Play
            lsHUIKeys.Add(new HUIKey() { Zone = 14, No = 5, DisplayName = "Record" });// Transport Record
            lsHUIKeys.Add(new HUIKey() { Zone = 14, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 14, No = 7, DisplayName = "" });

            // Zone 15 names ports 0 to 4 and leaves the last three ports blank.
            lsHUIKeys.Add(new HUIKey() { Zone = 15, No = 0, DisplayName = "|< RTZ" });
            lsHUIKeys.Add(new HUIKey() { Zone = 15, No = 1, DisplayName = "END >|" });
            lsHUIKeys.Add(new HUIKey() { Zone = 15, No = 2, DisplayName = "On Line" });
            lsHUIKeys.Add(new HUIKey() { Zone = 15, No = 3, DisplayName = "Loop" });
            lsHUIKeys.Add(new HUIKey() { Zone = 15, No = 4, DisplayName = "Quick punch" });
            lsHUIKeys.Add(new HUIKey() { Zone = 15, No = 5, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 15, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 15, No = 7, DisplayName = "" });

            // The name "In" on port 2 appears again at Zone 23, No 1, so only Zone and No tell the
            // two apart.
            lsHUIKeys.Add(new HUIKey() { Zone = 16, No = 0, DisplayName = "Audition" });
            lsHUIKeys.Add(new HUIKey() { Zone = 16, No = 1, DisplayName = "Pre" });
            lsHUIKeys.Add(new HUIKey() { Zone = 16, No = 2, DisplayName = "In" });
            lsHUIKeys.Add(new HUIKey() { Zone = 16, No = 3, DisplayName = "Out" });
            lsHUIKeys.Add(new HUIKey() { Zone = 16, No = 4, DisplayName = "Post" });
            lsHUIKeys.Add(new HUIKey() { Zone = 16, No = 5, DisplayName = "" }); 
            lsHUIKeys.Add(new HUIKey() { Zone = 16, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 16, No = 7, DisplayName = "" });

            // Zones 17 and 18 mirror each other: on ports 0 to 2 the number in the name counts
            // down from 3, so it equals 3 minus the port. "Input 1" is on port 2 because 3 - 2 =
            // 1.
            lsHUIKeys.Add(new HUIKey() { Zone = 17, No = 0, DisplayName = "Input 3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 17, No = 1, DisplayName = "Input 2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 17, No = 2, DisplayName = "Input 1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 17, No = 3, DisplayName = "Mute" });
            lsHUIKeys.Add(new HUIKey() { Zone = 17, No = 4, DisplayName = "Discrete" });
            lsHUIKeys.Add(new HUIKey() { Zone = 17, No = 5, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 17, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 17, No = 7, DisplayName = "" });

            // Ports 0 to 2 follow the same countdown as Zone 17. Ports 3 and 4 hold "Dim" and
            // "Mono" where Zone 17 has "Mute" and "Discrete".
            lsHUIKeys.Add(new HUIKey() { Zone = 18, No = 0, DisplayName = "Output 3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 18, No = 1, DisplayName = "Output 2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 18, No = 2, DisplayName = "Output 1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 18, No = 3, DisplayName = "Dim" });
            lsHUIKeys.Add(new HUIKey() { Zone = 18, No = 4, DisplayName = "Mono" });
            lsHUIKeys.Add(new HUIKey() { Zone = 18, No = 5, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 18, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 18, No = 7, DisplayName = "" });

            // The keypad digits in Zones 19 and 21 are not on ports in numeric order. In Zone 19,
            // port 2 is "4" and port 3 is "2", so a digit's port must be read from this table and
            // never computed from the digit's value.
            lsHUIKeys.Add(new HUIKey() { Zone = 19, No = 0, DisplayName = "0" });
            lsHUIKeys.Add(new HUIKey() { Zone = 19, No = 1, DisplayName = "1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 19, No = 2, DisplayName = "4" });
            lsHUIKeys.Add(new HUIKey() { Zone = 19, No = 3, DisplayName = "2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 19, No = 4, DisplayName = "5" });
            lsHUIKeys.Add(new HUIKey() { Zone = 19, No = 5, DisplayName = "." });
            lsHUIKeys.Add(new HUIKey() { Zone = 19, No = 6, DisplayName = "3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 19, No = 7, DisplayName = "6" });

            // Zone 20 names only ports 0 and 1; ports 2 to 7 are blank fillers.
            lsHUIKeys.Add(new HUIKey() { Zone = 20, No = 0, DisplayName = "Enter" });
            lsHUIKeys.Add(new HUIKey() { Zone = 20, No = 1, DisplayName = "+" });
            lsHUIKeys.Add(new HUIKey() { Zone = 20, No = 2, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 20, No = 3, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 20, No = 4, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 20, No = 5, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 20, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 20, No = 7, DisplayName = "" });

            // Zone 21 completes the keypad with 7, 8 and 9 on ports 0 to 2, followed by operator
            // and clear keys on ports 3 to 7.
            lsHUIKeys.Add(new HUIKey() { Zone = 21, No = 0, DisplayName = "7" });
            lsHUIKeys.Add(new HUIKey() { Zone = 21, No = 1, DisplayName = "8" });
            lsHUIKeys.Add(new HUIKey() { Zone = 21, No = 2, DisplayName = "9" });
            lsHUIKeys.Add(new HUIKey() { Zone = 21, No = 3, DisplayName = "-" });
            lsHUIKeys.Add(new HUIKey() { Zone = 21, No = 4, DisplayName = "clr" });
            lsHUIKeys.Add(new HUIKey() { Zone = 21, No = 5, DisplayName = "=" });
            lsHUIKeys.Add(new HUIKey() { Zone = 21, No = 6, DisplayName = "/" });
            lsHUIKeys.Add(new HUIKey() { Zone = 21, No = 7, DisplayName = "*" });

            // Zone 22 holds counter-format keys and "Rudesolo" on ports 0 to 3, with ports 4 to 7
            // blank.
            lsHUIKeys.Add(new HUIKey() { Zone = 22, No = 0, DisplayName = "Timecode" });
            lsHUIKeys.Add(new HUIKey() { Zone = 22, No = 1, DisplayName = "Feet" });
            lsHUIKeys.Add(new HUIKey() { Zone = 22, No = 2, DisplayName = "Beat" });
            lsHUIKeys.Add(new HUIKey() { Zone = 22, No = 3, DisplayName = "Rudesolo" });
            lsHUIKeys.Add(new HUIKey() { Zone = 22, No = 4, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 22, No = 5, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 22, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 22, No = 7, DisplayName = "" });

            // Zone 23 reuses "In", "Pan" and "Mute", names that first occur in Zones 16, 11 and
            // 12. A name search returns those earlier entries, so these ones are reachable
            // reliably only by Zone and No.
            lsHUIKeys.Add(new HUIKey() { Zone = 23, No = 0, DisplayName = "Plug" });
            lsHUIKeys.Add(new HUIKey() { Zone = 23, No = 1, DisplayName = "In" });
            lsHUIKeys.Add(new HUIKey() { Zone = 23, No = 2, DisplayName = "Pan" });
            lsHUIKeys.Add(new HUIKey() { Zone = 23, No = 3, DisplayName = "Fader" });
            lsHUIKeys.Add(new HUIKey() { Zone = 23, No = 4, DisplayName = "Send Mute" });
            lsHUIKeys.Add(new HUIKey() { Zone = 23, No = 5, DisplayName = "Send" });
            lsHUIKeys.Add(new HUIKey() { Zone = 23, No = 6, DisplayName = "Mute" });
            lsHUIKeys.Add(new HUIKey() { Zone = 23, No = 7, DisplayName = "" });

            // Zone 24 holds six automation-mode keys on ports 0 to 5. "Touch" here has no number,
            // so it differs from "Touch 1" to "Touch 8" in the strip zones.
            lsHUIKeys.Add(new HUIKey() { Zone = 24, No = 0, DisplayName = "Trim" });
            lsHUIKeys.Add(new HUIKey() { Zone = 24, No = 1, DisplayName = "Latch" });
            lsHUIKeys.Add(new HUIKey() { Zone = 24, No = 2, DisplayName = "Read" });
            lsHUIKeys.Add(new HUIKey() { Zone = 24, No = 3, DisplayName = "Off" });
            lsHUIKeys.Add(new HUIKey() { Zone = 24, No = 4, DisplayName = "Write" });
            lsHUIKeys.Add(new HUIKey() { Zone = 24, No = 5, DisplayName = "Touch" });
            lsHUIKeys.Add(new HUIKey() { Zone = 24, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 24, No = 7, DisplayName = "" });

            // Zone 25 uses "Suspend" on port 3, already found in Zone 12, and "Auto", which
            // differs from the numbered "Auto 1" to "Auto 8" of the strips.
            lsHUIKeys.Add(new HUIKey() { Zone = 25, No = 0, DisplayName = "Phase" });
            lsHUIKeys.Add(new HUIKey() { Zone = 25, No = 1, DisplayName = "Monitor" });
            lsHUIKeys.Add(new HUIKey() { Zone = 25, No = 2, DisplayName = "Auto" });
            lsHUIKeys.Add(new HUIKey() { Zone = 25, No = 3, DisplayName = "Suspend" });
            lsHUIKeys.Add(new HUIKey() { Zone = 25, No = 4, DisplayName = "Create" });
            lsHUIKeys.Add(new HUIKey() { Zone = 25, No = 5, DisplayName = "Group" });
            lsHUIKeys.Add(new HUIKey() { Zone = 25, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 25, No = 7, DisplayName = "" });

            // Zone 26 holds six edit commands on ports 0 to 5, followed by two blank ports.
            lsHUIKeys.Add(new HUIKey() { Zone = 26, No = 0, DisplayName = "Paste" });
            lsHUIKeys.Add(new HUIKey() { Zone = 26, No = 1, DisplayName = "Cut" });
            lsHUIKeys.Add(new HUIKey() { Zone = 26, No = 2, DisplayName = "Capture" });
            lsHUIKeys.Add(new HUIKey() { Zone = 26, No = 3, DisplayName = "Delete" });
            lsHUIKeys.Add(new HUIKey() { Zone = 26, No = 4, DisplayName = "Copy" });
            lsHUIKeys.Add(new HUIKey() { Zone = 26, No = 5, DisplayName = "Separate" });
            lsHUIKeys.Add(new HUIKey() { Zone = 26, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 26, No = 7, DisplayName = "" });

            // Zone 27 names all eight ports in sequence, so the function-key number is the port
            // plus one; for example, "F5" is on port 4.
            lsHUIKeys.Add(new HUIKey() { Zone = 27, No = 0, DisplayName = "F1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 27, No = 1, DisplayName = "F2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 27, No = 2, DisplayName = "F3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 27, No = 3, DisplayName = "F4" });
            lsHUIKeys.Add(new HUIKey() { Zone = 27, No = 4, DisplayName = "F5" });
            lsHUIKeys.Add(new HUIKey() { Zone = 27, No = 5, DisplayName = "F6" });
            lsHUIKeys.Add(new HUIKey() { Zone = 27, No = 6, DisplayName = "F7" });
            lsHUIKeys.Add(new HUIKey() { Zone = 27, No = 7, DisplayName = "F8/Esc" });

            // Zone 28 repeats "Assign", "Select 1" to "Select 4" and "Bypass", all of which appear
            // earlier in the list. A name search for "Select 1" returns the strip button at Zone
            // 0, No 1, not port 2 here.
            lsHUIKeys.Add(new HUIKey() { Zone = 28, No = 0, DisplayName = "Insert/Param" });
            lsHUIKeys.Add(new HUIKey() { Zone = 28, No = 1, DisplayName = "Assign" });
            lsHUIKeys.Add(new HUIKey() { Zone = 28, No = 2, DisplayName = "Select 1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 28, No = 3, DisplayName = "Select 2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 28, No = 4, DisplayName = "Select 3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 28, No = 5, DisplayName = "Select 4" });
            lsHUIKeys.Add(new HUIKey() { Zone = 28, No = 6, DisplayName = "Bypass" });
            lsHUIKeys.Add(new HUIKey() { Zone = 28, No = 7, DisplayName = "Compare" });

            // Zone 29 names ports 0 to 3 and leaves ports 4 to 7 blank.
            lsHUIKeys.Add(new HUIKey() { Zone = 29, No = 0, DisplayName = "Fs/Relay1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 29, No = 1, DisplayName = "Fs/Relay2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 29, No = 2, DisplayName = "Click" });
            lsHUIKeys.Add(new HUIKey() { Zone = 29, No = 3, DisplayName = "Beep" });
            lsHUIKeys.Add(new HUIKey() { Zone = 29, No = 4, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 29, No = 5, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 29, No = 6, DisplayName = "" });
            lsHUIKeys.Add(new HUIKey() { Zone = 29, No = 7, DisplayName = "" });

            // Zone 30 maps "Pot 1" to "Pot 8" onto ports 0 to 7, so pot n is on port n - 1; for
            // example, "Pot 6" is on port 5.
            lsHUIKeys.Add(new HUIKey() { Zone = 30, No = 0, DisplayName = "Pot 1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 30, No = 1, DisplayName = "Pot 2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 30, No = 2, DisplayName = "Pot 3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 30, No = 3, DisplayName = "Pot 4" });
            lsHUIKeys.Add(new HUIKey() { Zone = 30, No = 4, DisplayName = "Pot 5" });
            lsHUIKeys.Add(new HUIKey() { Zone = 30, No = 5, DisplayName = "Pot 6" });
            lsHUIKeys.Add(new HUIKey() { Zone = 30, No = 6, DisplayName = "Pot 7" });
            lsHUIKeys.Add(new HUIKey() { Zone = 30, No = 7, DisplayName = "Pot 8" });

            // Zone 31 is the last zone, bringing the list to 32 * 8 = 256 entries with the final
            // index 31 * 8 + 7 = 255.
            lsHUIKeys.Add(new HUIKey() { Zone = 31, No = 0, DisplayName = "Pot DSP 1" });
            lsHUIKeys.Add(new HUIKey() { Zone = 31, No = 1, DisplayName = "Pot DSP 2" });
            lsHUIKeys.Add(new HUIKey() { Zone = 31, No = 2, DisplayName = "Pot DSP 3" });
            lsHUIKeys.Add(new HUIKey() { Zone = 31, No = 3, DisplayName = "Pot DSP 4" });
            lsHUIKeys.Add(new HUIKey() { Zone = 31, No = 4, DisplayName = "Pot Scroll" });
            lsHUIKeys.Add(new HUIKey() { Zone = 31, No = 5, DisplayName = "Jog" });
            // The closing "?" and "-" entries carry the same display names as the first two
            // entries of the Mackie table.
            lsHUIKeys.Add(new HUIKey() { Zone = 31, No = 6, DisplayName = "?" });
            lsHUIKeys.Add(new HUIKey() { Zone = 31, No = 7, DisplayName = "-" });
        }

        /// <summary>
        /// Builds the Mackie table in groups rather than in code order. For example, the assignment
        /// buttons 0x28 to 0x2D come after codes up to 0x67, and Record 0x00 to 0x07 follows Solo
        /// 0x08 to 0x0F. The list index therefore says nothing about the code, and callers must
        /// search. Many entries that set CorrespondingMidiMessageType to Controller reuse numbers
        /// of entries that leave the type unset, so a code identifies an entry only together with
        /// its message type.
        /// </summary>
        private static void CreateMackieKeyList()
        {
            // These two entries use codes 128 and 129, above 127, the largest value a MIDI data
            // byte can carry. No received note or controller number can ever equal them.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "-", CorrespondingMidiCode = 128 });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "?", CorrespondingMidiCode = 129 });

            // The bank and channel steps use 0x2E to 0x31 with no explicit type. 0x2E is also the
            // code of "External Controller", and 0x30 and 0x31 belong to "V-Pot 1 Leds" and "V-Pot
            // 2 Leds", which set the Controller type, so matching on the code alone would be
            // ambiguous.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "FADER BANKS: BANK Left", CorrespondingMidiCode = 0x2E }); // 46
            lsMackieKeys.Add(new MackieKey() { DisplayName = "FADER BANKS: BANK Right", CorrespondingMidiCode = 0x2F });//47

            lsMackieKeys.Add(new MackieKey() { DisplayName = "FADER BANKS: CHANNEL Left", CorrespondingMidiCode = 0x30 });//48
            lsMackieKeys.Add(new MackieKey() { DisplayName = "FADER BANKS: CHANNEL Right", CorrespondingMidiCode = 0x31 });//49

            // 0x32 and 0x33 collide in the same way with "V-Pot 3 Leds" and "V-Pot 4 Leds".
            lsMackieKeys.Add(new MackieKey() { DisplayName = "FLIP", CorrespondingMidiCode = 0x32 });//50
            lsMackieKeys.Add(new MackieKey() { DisplayName = "GLOBAL VIEW", CorrespondingMidiCode = 0x33 });//51

            // Function keys run from 0x36 to 0x3D, so key Fn has code 0x35 + n; for example, "F5"
            // is 0x35 + 5 = 0x3A (58). "F1" and "F2" share their codes with "V-Pot 7 Leds" and
            // "V-Pot 8 Leds", and "F7" shares 0x3C with "Jog Wheel".
            lsMackieKeys.Add(new MackieKey() { DisplayName = "F1", CorrespondingMidiCode = 0x36 });//54
            lsMackieKeys.Add(new MackieKey() { DisplayName = "F2", CorrespondingMidiCode = 0x37 });//55
            lsMackieKeys.Add(new MackieKey() { DisplayName = "F3", CorrespondingMidiCode = 0x38 });//56
            lsMackieKeys.Add(new MackieKey() { DisplayName = "F4", CorrespondingMidiCode = 0x39 });//57
            lsMackieKeys.Add(new MackieKey() { DisplayName = "F5", CorrespondingMidiCode = 0x3A }); //58
            lsMackieKeys.Add(new MackieKey() { DisplayName = "F6", CorrespondingMidiCode = 0x3B }); //59
            lsMackieKeys.Add(new MackieKey() { DisplayName = "F7", CorrespondingMidiCode = 0x3C }); //60
            lsMackieKeys.Add(new MackieKey() { DisplayName = "F8", CorrespondingMidiCode = 0x3D }); //61

            // The view buttons continue the run at 0x3E to 0x45. From 0x40 on, the same numbers
            // belong to "Time Display 1" onwards, which set the Controller type.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "GLOBAL VIEW: MIDI TRACKS", CorrespondingMidiCode = 0x3E }); //62
            lsMackieKeys.Add(new MackieKey() { DisplayName = "GLOBAL VIEW: INPUTS", CorrespondingMidiCode = 0x3F }); //63
            lsMackieKeys.Add(new MackieKey() { DisplayName = "GLOBAL VIEW: AUDIO TRACKS", CorrespondingMidiCode = 0x40 }); //64
            lsMackieKeys.Add(new MackieKey() { DisplayName = "GLOBAL VIEW: AUDIO INSTRUMENT", CorrespondingMidiCode = 0x41 }); //65
            lsMackieKeys.Add(new MackieKey() { DisplayName = "GLOBAL VIEW: AUX", CorrespondingMidiCode = 0x42 }); //66
            lsMackieKeys.Add(new MackieKey() { DisplayName = "GLOBAL VIEW: BUSSES", CorrespondingMidiCode = 0x43 }); //67
            lsMackieKeys.Add(new MackieKey() { DisplayName = "GLOBAL VIEW: OUTPUTS", CorrespondingMidiCode = 0x44 }); //68
            lsMackieKeys.Add(new MackieKey() { DisplayName = "GLOBAL VIEW: USER", CorrespondingMidiCode = 0x45 }); //69

            // Modifier keys occupy 0x46 to 0x49, the same numbers as "Time Display 7" to "Time
            // Display 10".
            lsMackieKeys.Add(new MackieKey() { DisplayName = "SHIFT", CorrespondingMidiCode = 0x46 }); //70
            lsMackieKeys.Add(new MackieKey() { DisplayName = "OPTION", CorrespondingMidiCode = 0x47 }); //71
            lsMackieKeys.Add(new MackieKey() { DisplayName = "CONTROL", CorrespondingMidiCode = 0x48 }); //72
            lsMackieKeys.Add(new MackieKey() { DisplayName = "CMD/ALT", CorrespondingMidiCode = 0x49 }); //73

            // Automation buttons take 0x4A to 0x4E and "GROUP" takes 0x4F. 0x4A and 0x4B are also
            // the codes of "Display A" and "Display B".
            lsMackieKeys.Add(new MackieKey() { DisplayName = "AUTOMATION: READ/OFF", CorrespondingMidiCode = 0x4A }); //74
            lsMackieKeys.Add(new MackieKey() { DisplayName = "AUTOMATION: WRITE", CorrespondingMidiCode = 0x4B }); //75
            lsMackieKeys.Add(new MackieKey() { DisplayName = "AUTOMATION: TRIM", CorrespondingMidiCode = 0x4C }); //76
            lsMackieKeys.Add(new MackieKey() { DisplayName = "AUTOMATION: TOUCH", CorrespondingMidiCode = 0x4D }); //77
            lsMackieKeys.Add(new MackieKey() { DisplayName = "AUTOMATION: LATCH", CorrespondingMidiCode = 0x4E }); //78
            lsMackieKeys.Add(new MackieKey() { DisplayName = "GROUP", CorrespondingMidiCode = 0x4F }); //79

            // No Controller-type entry in the table uses a code of 0x50 or above. From here on,
            // and for the touch sensors, the code alone already identifies the entry.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "UTILITIES: SAVE", CorrespondingMidiCode = 0x50 }); //80
            lsMackieKeys.Add(new MackieKey() { DisplayName = "UTILITIES: UNDO", CorrespondingMidiCode = 0x51 }); //81
            lsMackieKeys.Add(new MackieKey() { DisplayName = "UTILITIES: CANCEL", CorrespondingMidiCode = 0x52 }); //82
            lsMackieKeys.Add(new MackieKey() { DisplayName = "UTILITIES: ENTER", CorrespondingMidiCode = 0x53 }); //83

            // Marker through Solo take 0x54 to 0x5A without a gap, one code per button in the
            // listed order.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "MARKER", CorrespondingMidiCode = 0x54 }); //84
            lsMackieKeys.Add(new MackieKey() { DisplayName = "NUDGE", CorrespondingMidiCode = 0x55 }); //85
            lsMackieKeys.Add(new MackieKey() { DisplayName = "CYCLE", CorrespondingMidiCode = 0x56 }); //86
            lsMackieKeys.Add(new MackieKey() { DisplayName = "DROP", CorrespondingMidiCode = 0x57 }); //87
            lsMackieKeys.Add(new MackieKey() { DisplayName = "REPLACE", CorrespondingMidiCode = 0x58 }); //88
            lsMackieKeys.Add(new MackieKey() { DisplayName = "CLICK", CorrespondingMidiCode = 0x59 }); //89
            lsMackieKeys.Add(new MackieKey() { DisplayName = "SOLO", CorrespondingMidiCode = 0x5A }); //90

            // The five transport buttons take 0x5B to 0x5F in the listed order.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "REWIND", CorrespondingMidiCode = 0x5B }); //91
            lsMackieKeys.Add(new MackieKey() { DisplayName = "FAST FWD", CorrespondingMidiCode = 0x5C }); //92
            lsMackieKeys.Add(new MackieKey() { DisplayName = "STOP", CorrespondingMidiCode = 0x5D }); //93
            lsMackieKeys.Add(new MackieKey() { DisplayName = "PLAY", CorrespondingMidiCode = 0x5E }); //94
            lsMackieKeys.Add(new MackieKey() { DisplayName = "RECORD", CorrespondingMidiCode = 0x5F }); //95

            // Cursor keys, "Zoom", "Scrub" and the two user switches fill 0x60 to 0x67, one code
            // per entry in order.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Cursor Up", CorrespondingMidiCode = 0x60 }); //96
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Cursor Down", CorrespondingMidiCode = 0x61 }); //97
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Cursor Left", CorrespondingMidiCode = 0x62 }); //98
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Cursor Right", CorrespondingMidiCode = 0x63 }); //99
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Zoom", CorrespondingMidiCode = 0x64 }); //100
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Scrub", CorrespondingMidiCode = 0x65 }); //101
            lsMackieKeys.Add(new MackieKey() { DisplayName = "User Switch A", CorrespondingMidiCode = 0x66 }); //102
            lsMackieKeys.Add(new MackieKey() { DisplayName = "User Switch B", CorrespondingMidiCode = 0x67 }); //103

            // assignment buttons
            lsMackieKeys.Add(new MackieKey() { DisplayName = "ASSIGNMENT: TRACK", CorrespondingMidiCode = 0x28 }); // 40
            // The assignment group covers 0x28 to 0x2D, just below the bank buttons at 0x2E, even
            // though it is appended after them in the list.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "ASSIGNMENT: SEND", CorrespondingMidiCode = 0x29 }); // 41
            lsMackieKeys.Add(new MackieKey() { DisplayName = "ASSIGNMENT: PAN/SURROUND", CorrespondingMidiCode = 0x2A }); // 42
            lsMackieKeys.Add(new MackieKey() { DisplayName = "ASSIGNMENT: PLUG-IN", CorrespondingMidiCode = 0x2B }); // 43
            lsMackieKeys.Add(new MackieKey() { DisplayName = "ASSIGNMENT: EQ", CorrespondingMidiCode = 0x2C }); // 44
            lsMackieKeys.Add(new MackieKey() { DisplayName = "ASSIGNMENT: INSTRUMENT", CorrespondingMidiCode = 0x2D }); // 45

            // Both entries set the Controller type explicitly and reuse 0x2E ("FADER BANKS: BANK
            // Left") and 0x3C ("F7"), so only the type tells them apart from those buttons.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "External Controller", CorrespondingMidiCode = 0x2E, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Jog Wheel", CorrespondingMidiCode = 0x3C, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });

            //SOLO Buttons
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Solo 1", CorrespondingMidiCode = 0x08 }); // 8
            // Per-strip groups use a base code plus the strip number minus one. Solo starts at
            // 0x08, so "Solo 5" is 0x08 + 4 = 0x0C (12).
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Solo 2", CorrespondingMidiCode = 0x09 }); // 9
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Solo 3", CorrespondingMidiCode = 0x0A }); // 10
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Solo 4", CorrespondingMidiCode = 0x0B }); // 11
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Solo 5", CorrespondingMidiCode = 0x0C }); // 12
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Solo 6", CorrespondingMidiCode = 0x0D }); // 13
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Solo 7", CorrespondingMidiCode = 0x0E }); // 14
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Solo 8", CorrespondingMidiCode = 0x0F }); // 15

            //Record Buttons
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Record 1", CorrespondingMidiCode = 0x00 }); // 0
            // Record sits at the bottom of the range, 0x00 to 0x07, so "Record n" has code n - 1.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Record 2", CorrespondingMidiCode = 0x01 }); // 1
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Record 3", CorrespondingMidiCode = 0x02 }); // 2
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Record 4", CorrespondingMidiCode = 0x03 }); // 3
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Record 5", CorrespondingMidiCode = 0x04 }); // 4
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Record 6", CorrespondingMidiCode = 0x05 }); // 5
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Record 7", CorrespondingMidiCode = 0x06 }); // 6
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Record 8", CorrespondingMidiCode = 0x07 }); // 7

            //Mute Buttons
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Mute 1", CorrespondingMidiCode = 0x10 }); // 16
            // Mute uses 0x10 to 0x17, the same numbers as "V-Pot 1" to "V-Pot 8" further down. The
            // V-Pots set the Controller type and the mutes do not, and that type is all that
            // separates, for example, "Mute 3" from "V-Pot 3" at 0x12.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Mute 2", CorrespondingMidiCode = 0x11 }); // 17
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Mute 3", CorrespondingMidiCode = 0x12 }); // 18 
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Mute 4", CorrespondingMidiCode = 0x13 }); // 19
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Mute 5", CorrespondingMidiCode = 0x14 }); // 20
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Mute 6", CorrespondingMidiCode = 0x15 }); // 21
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Mute 7", CorrespondingMidiCode = 0x16 }); // 22
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Mute 8", CorrespondingMidiCode = 0x17 }); // 23

            //Select Buttons
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Select 1", CorrespondingMidiCode = 0x18 }); // 24
            // Select uses 0x18 to 0x1F; for example, "Select 8" is 0x18 + 7 = 0x1F (31).
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Select 2", CorrespondingMidiCode = 0x19 }); // 25
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Select 3", CorrespondingMidiCode = 0x1A }); // 26
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Select 4", CorrespondingMidiCode = 0x1B }); // 27
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Select 5", CorrespondingMidiCode = 0x1C }); // 28
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Select 6", CorrespondingMidiCode = 0x1D }); // 29
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Select 7", CorrespondingMidiCode = 0x1E }); // 30
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Select 8", CorrespondingMidiCode = 0x1F }); // 31

            // Touch Sensors - dec 104-111, hex 68-6f
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Touch 1", CorrespondingMidiCode = 0x68 }); // 104
            // Touch codes follow the same base-plus-offset rule from 0x68. They are the highest
            // codes in the table apart from the two entries at 128 and 129.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Touch 2", CorrespondingMidiCode = 0x69 }); // 105
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Touch 3", CorrespondingMidiCode = 0x6A }); // 106
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Touch 4", CorrespondingMidiCode = 0x6B }); // 107
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Touch 5", CorrespondingMidiCode = 0x6C }); // 108
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Touch 6", CorrespondingMidiCode = 0x6D }); // 109
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Touch 7", CorrespondingMidiCode = 0x6E }); // 110
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Touch 8", CorrespondingMidiCode = 0x6F }); // 111

            // Voltage Pot/Voltage Ring
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 1", CorrespondingMidiCode = 0x10, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            // Each V-Pot is a Controller-type entry numbered 0x10 + (n - 1), sharing its number
            // with "Mute n".
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 2", CorrespondingMidiCode = 0x11, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 3", CorrespondingMidiCode = 0x12, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 4", CorrespondingMidiCode = 0x13, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 5", CorrespondingMidiCode = 0x14, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 6", CorrespondingMidiCode = 0x15, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 7", CorrespondingMidiCode = 0x16, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 8", CorrespondingMidiCode = 0x17, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });

            // V-Pot LED Rings
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 1 Leds", CorrespondingMidiCode = 0x30, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            // LED ring entries use 0x30 + (n - 1) with the Controller type. For n from 1 to 4 and
            // from 7 to 8, the number also belongs to a button with no set type; for example,
            // "FLIP" uses 0x32, the same as "V-Pot 3 Leds".
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 2 Leds", CorrespondingMidiCode = 0x31, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 3 Leds", CorrespondingMidiCode = 0x32, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 4 Leds", CorrespondingMidiCode = 0x33, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 5 Leds", CorrespondingMidiCode = 0x34, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 6 Leds", CorrespondingMidiCode = 0x35, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 7 Leds", CorrespondingMidiCode = 0x36, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Pot 8 Leds", CorrespondingMidiCode = 0x37, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });

            // V-Select Buttons
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Select 1", CorrespondingMidiCode = 0x20 }); // 32
            // V-Select uses 0x20 to 0x27, between Select at 0x18 and the assignment buttons at
            // 0x28. Together, the note groups Record, Solo, Mute, Select, V-Select and Assignment
            // cover every code from 0x00 to 0x2D without a gap.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Select 2", CorrespondingMidiCode = 0x21 }); // 33
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Select 3", CorrespondingMidiCode = 0x22 }); // 34
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Select 4", CorrespondingMidiCode = 0x23 }); // 35
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Select 5", CorrespondingMidiCode = 0x24 }); // 36
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Select 6", CorrespondingMidiCode = 0x25 }); // 37
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Select 7", CorrespondingMidiCode = 0x26 }); // 38
            lsMackieKeys.Add(new MackieKey() { DisplayName = "V-Select 8", CorrespondingMidiCode = 0x27 }); // 39


            // Time Code Display LCD (ccs 64-75... hex 0x40-0x4b )
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Time Display 1", CorrespondingMidiCode = 0x40, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            // The time display digits are Controller-type entries starting at 0x40, so "Time
            // Display n" has number 0x3F + n; for example, "Time Display 10" is 0x3F + 10 = 0x49
            // (73).
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Time Display 2", CorrespondingMidiCode = 0x41, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Time Display 3", CorrespondingMidiCode = 0x42, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Time Display 4", CorrespondingMidiCode = 0x43, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Time Display 5", CorrespondingMidiCode = 0x44, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Time Display 6", CorrespondingMidiCode = 0x45, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Time Display 7", CorrespondingMidiCode = 0x46, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Time Display 8", CorrespondingMidiCode = 0x47, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Time Display 9", CorrespondingMidiCode = 0x48, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Time Display 10", CorrespondingMidiCode = 0x49, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });

            // "Display A" and "Display B" continue the run at 0x4A and 0x4B. Both reuse the
            // numbers of "AUTOMATION: READ/OFF" and "AUTOMATION: WRITE", so only the Controller
            // type distinguishes them.
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Display A", CorrespondingMidiCode = 0x4A, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
            lsMackieKeys.Add(new MackieKey() { DisplayName = "Display B", CorrespondingMidiCode = 0x4B, CorrespondingMidiMessageType = MidiMessageTypeKnob.Controller });
        }
    }
}
