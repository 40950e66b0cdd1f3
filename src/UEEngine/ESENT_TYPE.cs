/*
 * Holds uint constants numbering scene entity kinds from 0 to 7; the class has no fields or
 * methods of its own, only these values.
 */
using System;
using UnityEngine;

namespace UEEngine
{
    public class ESENT_TYPE
    {
        public const uint ESENT_NONE = (0);				/// Generic
        public const uint ESENT_TERRAIN = (1);
        public const uint ESENT_SCENEOBJ = (2);         /// Scene Object
        public const uint ESENT_PLAYER = (3);           /// PLAYER
        public const uint ESENT_NPC = (4);              /// NPC
        public const uint ESENT_MATTER = (5);           /// DROP
        public const uint ESENT_SUBOBJ = (6);           /// SUB_OBJ
        public const uint ESENT_HOME_FURNITURE = (7);
    };
}
