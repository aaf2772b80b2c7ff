using AI.Algorithm;

/// <summary>How the AI decides: the algorithm that gives it its options.</summary>
public class AILogic
{
    public IAIAlgorithm algorithm = new Simple();
}
