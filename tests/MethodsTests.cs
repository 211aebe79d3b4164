/*
 * Unit tests of the methods helper class that need neither the database nor a window. They cover
 * text casing, digit extraction, amounts in words, licence-key checks and the password Encryptor.
 */
using myfunctions;
using Xunit;

public class MethodsTests
{
    private readonly methods m = new methods();

    [Fact]
    public void Sentencecase_capitalises_the_first_letter_only()
    {
        Assert.Equal("Hello world", m.Sentencecase("hELLO WORLD"));
        Assert.Equal("", m.Sentencecase(""));
    }

    [Fact]
    public void ExtractNumbers_keeps_the_digits()
    {
        Assert.Equal("1200", m.ExtractNumbers("Ksh 1,200 paid"));
    }

    [Fact]
    public void Amount_in_Words_reads_shillings_and_cents()
    {
        Assert.Equal("One Thousand Two Hundred and Thirty Four Shillings and Fifty  Cents Only", m.Amount_in_Words("1234.50"));
        // Amounts of exactly one use the singular Shilling and Cent, and zero reads "zero
        // Shillings Only" with no cents part.
        Assert.Equal("One Shilling and One Cent Only", m.Amount_in_Words("1.01"));
        Assert.Equal("zero Shillings Only", m.Amount_in_Words("0"));
    }

    [Fact]
    public void System_Activated_refuses_a_wrong_or_missing_key()
    {
        Assert.False(m.System_Activated("HOSPITAL", "WRONG-KEY"));
        // Setting the third argument to true still refuses a wrong key.
        Assert.False(m.System_Activated("HOSPITAL", "WRONG-KEY", true));
        Assert.False(m.System_Activated("HOSPITAL", null));
    }

    [Fact]
    public void Encryptor_is_repeatable_and_tells_values_apart()
    {
        string once = m.Encryptor("1234");
        // The output is always 16 characters and is deterministic, which lets stored passwords be
        // compared with a fresh encryption.
        Assert.Equal(16, once.Length);
        Assert.Equal(once, m.Encryptor("1234"));
        Assert.NotEqual(once, m.Encryptor("4321"));
    }
}
