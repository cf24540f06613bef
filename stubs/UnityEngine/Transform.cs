// Stand-in for Unity's Transform: parent and children, and positions that follow the parent's position
// (rotation and scale are kept per object and not passed on to children).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();

        private Transform parentTransform;

        public Vector3 localPosition;

        /// <summary>
        /// Kept as given, with no wrap into 0 to 360 as Unity does when it reads the angles back.
        /// </summary>
        public Vector3 eulerAngles;

        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Quaternion rotation
        {
            get { return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
            set { eulerAngles = value.eulerAngles; }
        }

        /// <summary>
        /// Uses only the y angle, so pitch and roll are ignored, while Unity's forward follows the
        /// full rotation.
        /// </summary>
        public Vector3 forward
        {
            get
            {
                double heading = eulerAngles.y * Math.PI / 180.0;
                return new Vector3((float)Math.Sin(heading), 0f, (float)Math.Cos(heading));
            }
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = world;
            }
        }

        internal override Component Copy(GameObject owner)
        {
            Transform copy = (Transform)base.Copy(owner);
            copy.children = new List<Transform>();
            copy.parentTransform = null;
            return copy;
        }
    }
}
