namespace BelriRa.Managers.Settings.Models
{
    //каталог аналогов, заменителей, групповых аналогов
    public enum AnalogCategory
    {
        //групповой аналог
        Analog = 0,
        //заменитель
        Zamena = 1,
        //фарм. группа
        Phamrgroup = 2
    }
}
