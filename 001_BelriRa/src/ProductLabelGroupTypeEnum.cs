using System.ComponentModel;

/// <summary>
/// Values are sparse codes, not positions, so a stored or sent number must keep its exact value
/// when members are added.
/// </summary>
public enum ProductLabelGroupTypeEnum
{
    /// <summary>
    /// Табачная продукция
    /// </summary>
    [Description("Табачная продукция")]
    tobacco = 3,

    /// <summary>
    /// Лекарственные cредства
    /// </summary>
    [Description("Лекарственные cредства")]
    pharma = 7,

    /// <summary>
    /// Изделия медицинского назначения
    /// </summary>
    [Description("Изделия медицинского назначения")]
    medicals = 10,

    /// <summary>
    /// Алкогольная продукция
    /// </summary>
    [Description("Алкогольная продукция")]
    alcohol = 11,

    /// <summary>
    /// Вода и прохладительные напитки
    /// </summary>
    [Description("Вода и прохладительные напитки")]
    water = 13,

    /// <summary>
    /// Пиво и пивные напитки
    /// </summary>
    [Description("Пиво и пивные напитки")]
    beer = 15,

    /// <summary>
    /// Бытовая техника
    /// </summary>
    [Description("Бытовая техника")]
    appliances = 18,

    /// <summary>
    /// Спиртосодержащая непищевая продукция
    /// </summary>
    [Description("Спиртосодержащая непищевая продукция")]
    antiseptic = 19
}
