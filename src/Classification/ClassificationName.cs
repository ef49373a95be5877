namespace Models.Classification
{
    /// <summary>
    /// Names the classification whose filter was updated.
    /// </summary>
    public class ClassificationName
    {
        public ClassificationName(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
