public class SecValueInt32
{
    public int Value { get; set; }
}

public class SecValueFloat
{
    public float Value { get; set; }
}
