// Stand-in for Unity's Transform and RectTransform: a hierarchy with positions, scales and
// rotations. World position is the parents' world position plus the local one; the parents'
// rotation and scale are ignored. Rects have no size, so anchoredPosition is localPosition's x, y.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Quaternion rotation { get => localRotation; set => localRotation = value; }
        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 localEulerAngles => localRotation.eulerAngles;
        public int childCount => children.Count;

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Setting the parent keeps the world position, as in Unity.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Transform GetChild(int index) => children[index];

        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

        public void SetSiblingIndex(int index)
        {
            if (parentTransform == null) return;
            var siblings = parentTransform.children;
            siblings.Remove(this);
            siblings.Insert(Math.Min(index, siblings.Count), this);
        }

        /// <summary>Turns the object about the z part of the axis, moving it around the point.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            float degrees = angle * axis.z;
            double radians = degrees * Math.PI / 180;
            var offset = position - point;
            float cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
            position = point + new Vector3(offset.x * cos - offset.y * sin, offset.x * sin + offset.y * cos, offset.z);
            var euler = localRotation.eulerAngles;
            localRotation = Quaternion.Euler(euler.x, euler.y, euler.z + degrees);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);

        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }
}
