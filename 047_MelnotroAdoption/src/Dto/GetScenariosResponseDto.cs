namespace Melnotro.Adoption.Dto
{
    /// <summary>
    /// Wraps the returned scenario names in a plain string array.
    /// </summary>
    public class GetScenariosResponseDto
    {
        public string[] Scenarios { get; set; }
    }
}
