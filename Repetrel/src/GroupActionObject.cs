/*
 * Holds a named list of action objects, with the name stored in TEXT.
 */
using System;
using System.Collections.Generic;

namespace Repetrel
    {
    [Serializable]
    public class GroupActionObject : ActionObject
        {
        public List<ActionObject> actionObjects = new List<ActionObject>();

        public GroupActionObject()
            {
            actionType = ActionType.Group;
            }

        public void group(string groupname, List<ActionObject> objs)
            {
            TEXT = groupname;
            actionObjects.Clear();
            // The caller's list is kept by reference, so upgroup's Clear empties that same list.
            actionObjects = objs;
            }

        public void upgroup()
            {
            actionObjects.Clear();
            }
        }
    }
