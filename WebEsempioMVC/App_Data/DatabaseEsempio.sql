CREATE TABLE Clienti (
    Id int NOT NULL PRIMARY KEY,
    Nome nvarchar(50) NULL,
    Cognome nvarchar(50) NULL,
    Indirizzo nvarchar(100) NULL,
    Cap nvarchar(10) NULL,
    Citta nvarchar(50) NULL,
    Tipologia nvarchar(50) NULL
);
INSERT INTO Clienti (Id, Nome, Cognome, Indirizzo, Cap, Citta, Tipologia) VALUES
    (1, 'Mario', 'Rossi', 'Via Roma 1', '00184', 'Roma', 'Privato'),
    (2, 'Giulia', 'Bianchi', 'Corso Italia 12', '20122', 'Milano', 'Azienda'),
    (3, 'Luca', 'Verdi', 'Piazza Dante 5', '80135', 'Napoli', 'Privato');
