/*
 * Kinds of labelled product package, each with a Russian Description that repeats the name with
 * spaces.
 */
using System.ComponentModel;

public enum ProductLabelProductType
{
    /// <summary>
    /// Members run in blocks per product kind: consumer, group and transport level.
    /// </summary>
    [Description("Табака Потребительская")]
    ТабакаПотребительская = 0,

    [Description("Табака Групповая")]
    ТабакаГрупповая = 1,

    [Description("Табака Транспортная")]
    ТабакаТранспортная = 2,

    [Description("Алкоголь Потребительская")]
    АлкогольПотребительская = 3,

    [Description("Алкоголь Групповая")]
    АлкогольГрупповая = 4,

    [Description("Алкоголь Транспортная")]
    АлкогольТранспортная = 5,

    [Description("Пиво Потребительская")]
    ПивоПотребительская = 6,

    [Description("Пиво Групповая")]
    ПивоГрупповая = 7,

    [Description("Пиво Транспортная")]
    ПивоТранспортная = 8,

    /// <summary>
    /// Medicines and appliances have no group level, so their blocks have two members and the
    /// numbering shifts.
    /// </summary>
    [Description("Лекарства Потребительская")]
    ЛекарстваПотребительская = 9,

    [Description("Лекарства Транспортная")]
    ЛекарстваТранспортная = 10,

    [Description("Бытовая Техника Потребительская")]
    БытоваяТехникаПотребительская = 11,

    [Description("Бытовая Техника Транспортная")]
    БытоваяТехникаТранспортная = 12,

    [Description("Вода Напитки Потребительская")]
    ВодаНапиткиПотребительская = 13,

    [Description("Вода Напитки Групповая")]
    ВодаНапиткиГрупповая = 14,

    [Description("Вода Напитки Транспортная")]
    ВодаНапиткиТранспортная = 15,

    /// <summary>
    /// Null = 16 closes the list and carries no Description attribute.
    /// </summary>
    Null = 16
}
