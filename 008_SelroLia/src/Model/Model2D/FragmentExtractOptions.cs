/*
 * Carries the inputs for extracting model objects into a new fragment document: the objects, the
 * target file path, two nodes and a comment for a fixing vector, and whether the source objects
 * are deleted. It only stores values and validates nothing. The two nodes stay null until a caller
 * sets them.
 */
using System;
using System.Collections.Generic;

namespace SelroLia.Model.Model2D
{
    public sealed class FragmentExtractOptions
    {
        private List<ModelObject> objects;
        private String newFragmentDocumentFilePath;
        private Node firstFixingVectorNode;
        private Node secondFixingVectorNode;
        private String fixingVectorComment;
        private bool deleteSourceObjects;

        /// <summary>
        /// The setter stores whatever it gets, including null, and replaces the list created by the
        /// constructor.
        /// </summary>
        public List<ModelObject> Objects
        {
            get { return objects; }
            set { objects = value; }
        }
        public String NewFragmentDocumentFilePath
        {
            get { return newFragmentDocumentFilePath; }
            set { newFragmentDocumentFilePath = value; }
        }
        public Node FirstFixingVectorNode
        {
            get { return firstFixingVectorNode; }
            set { firstFixingVectorNode = value; }
        }
        public Node SecondFixingVectorNode
        {
            get { return secondFixingVectorNode; }
            set { secondFixingVectorNode = value; }
        }
        public String FixingVectorComment
        {
            get { return fixingVectorComment; }
            set { fixingVectorComment = value; }
        }
        public bool DeleteSourceObjects
        {
            get
            {
                return deleteSourceObjects;
            }
            set
            {
                deleteSourceObjects = value;
            }
        }
        /// <summary>
        /// Starts with an empty, non-null object list that callers can add to directly. The path
        /// and comment start as empty strings, and source-object deletion starts switched on.
        /// </summary>
        public FragmentExtractOptions()
        {
            objects = new List<ModelObject>();
            newFragmentDocumentFilePath = String.Empty;
            fixingVectorComment = String.Empty;
            deleteSourceObjects = true;
        }
    }
}
